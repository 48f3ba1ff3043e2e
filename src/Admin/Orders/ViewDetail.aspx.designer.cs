namespace DraleLio.Admin.Orders
{
    public partial class ViewDetail
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl orderInfo;
    }
}
