namespace DraleLio
{
    public partial class DangKyTaiKhoan
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl error;

        protected global::DraleLio.UC.MenuAccountCtrl MenuAccountCtrl1;
    }
}
