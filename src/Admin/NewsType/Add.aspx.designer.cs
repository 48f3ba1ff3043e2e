namespace DraleLio.Admin.NewsType
{
    public partial class Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNewsType;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtSummary;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
