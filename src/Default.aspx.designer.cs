namespace DraleLio
{
    public partial class Default
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::DraleLio.UC.TopHeaderCtrl TopHeaderCtrl1;
        protected global::DraleLio.UC.MenuLoaiSPCtrl MenuLoaiSPCtrl1;
        protected global::DraleLio.UC.TopMenuCtrl TopMenuCtrl1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lnkXuHuongTimKiem;
        protected global::DraleLio.UC.SlideDefault SlideDefault1;
        protected global::DraleLio.UC.SanPhamHotCtrl SanPhamHotCtrl1;
        protected global::DraleLio.UC.SanPhamMoiNhatCtrl SanPhamMoiNhatCtrl1;
        protected global::DraleLio.UC.SanPhamTrangChuCtrl SanPhamTrangChuCtrl1;
        protected global::DraleLio.UC.MeneMetroBottomCtrl MeneMetroBottomCtrl1;
        protected global::DraleLio.UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected global::DraleLio.UC.DangKyNhanTinCtrl DangKyNhanTinCtrl1;
        protected global::DraleLio.UC.SlideTinTucCtrl SlideTinTucCtrl1;
    }
}
