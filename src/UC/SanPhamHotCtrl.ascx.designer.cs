namespace DraleLio.UC
{
    public partial class SanPhamHotCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl Content;
    }
}
