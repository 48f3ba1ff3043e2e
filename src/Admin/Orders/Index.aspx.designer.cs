namespace DraleLio.Admin.Orders
{
    public partial class Index
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl info;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lstOrders;
    }
}
