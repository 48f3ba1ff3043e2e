namespace DraleLio.UC
{
    public partial class MenuLoaiSPCtrl
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl ulMenuVertical;
    }
}
