namespace DraleLio.Admin.ProductType
{
    public partial class Add
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlInputText txtProductName;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstProductType;
        protected global::System.Web.UI.WebControls.FileUpload fUpload;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtSummary;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtMetaTitle;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtMetaKeyword;
        protected global::System.Web.UI.HtmlControls.HtmlTextArea txtMetaDescription;
        protected global::System.Web.UI.WebControls.Button btnAdd;
        protected global::System.Web.UI.WebControls.Button btnCancel;
    }
}
