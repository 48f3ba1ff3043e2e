namespace DraleLio.Admin.News
{
    public partial class Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtNewsName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstNewsType;
        protected global::System.Web.UI.WebControls.FileUpload imgRoot;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtSummary;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtContent;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
