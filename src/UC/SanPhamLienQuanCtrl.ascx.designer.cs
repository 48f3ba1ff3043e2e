namespace DraleLio.UC
{
    public partial class SanPhamLienQuanCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content;
    }
}
