namespace DraleLio.Admin.EmailMarketing
{
    public partial class Send
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtEmailTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtContent;
        protected global::System.Web.UI.WebControls.Button btnSend;
        protected global::System.Web.UI.WebControls.Button btnCancel;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstProduct;
    }
}
