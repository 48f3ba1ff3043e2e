namespace DraleLio.Admin.News
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstNews;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
