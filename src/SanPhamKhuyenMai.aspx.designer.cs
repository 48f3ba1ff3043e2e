namespace DraleLio
{
    public partial class SanPhamKhuyenMai
    {
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
