namespace DraleLio
{
    public partial class DocTin
    {
        protected global::System.Web.UI.WebControls.Image imgTin;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TieuDe;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl NgayTao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl NguoiTao;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl NoiDung;
        protected global::DraleLio.UC.DanhMucBaiVietCtrl DanhMucBaiVietCtrl1;
        protected global::DraleLio.UC.SanPhamMoiNhatCtrl SanPhamMoiNhatCtrl1;
    }
}
