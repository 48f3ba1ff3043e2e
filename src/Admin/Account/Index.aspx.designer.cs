namespace DraleLio.Admin.Account
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstAccount;
        protected global::System.Web.UI.WebControls.Button btnAdd;
    }
}
