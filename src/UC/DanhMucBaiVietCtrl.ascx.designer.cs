namespace DraleLio.UC
{
    public partial class DanhMucBaiVietCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl LoaiBaiVietContent;
        protected global::System.Web.UI.WebControls.Repeater rptDanhMuc;
    }
}
