namespace DraleLio.Admin.NewsType
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstNewsType;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
