namespace DraleLio.Admin.ProductType
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstProductType;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
