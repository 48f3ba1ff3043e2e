namespace DraleLio
{
    public partial class DangNhap
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl error;

        protected global::DraleLio.UC.MenuAccountCtrl MenuAccountCtrl1;
    }
}
