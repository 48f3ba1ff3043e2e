namespace DraleLio
{
    public partial class GioHang
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl count;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl content;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl TongT;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl vat;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl tongthanhtien;
    }
}
