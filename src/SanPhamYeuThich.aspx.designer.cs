namespace DraleLio
{
    public partial class SanPhamYeuThich
    {
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
