namespace DraleLio
{
    public partial class SanPham
    {
        protected global::DraleLio.UC.MenuLoaiSanPhamLienQuan MenuLoaiSPLienQuanCtrl1;

        protected global::DraleLio.UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;

        protected global::DraleLio.UC.MenuSPXemGanDay MenuSPXemGanDay1;

        protected global::DraleLio.UC.DangKyNhanTinCtrl DangKyNhanTinCtrl1;
    }
}
