namespace DraleLio
{
    public partial class TinTuc
    {
        protected global::System.Web.UI.WebControls.Repeater Repeater1;
        protected global::DraleLio.UC.DanhMucBaiVietCtrl DanhMucBaiVietCtrl1;
        protected global::DraleLio.UC.SanPhamMoiNhatCtrl SanPhamMoiNhatCtrl1;
    }
}
