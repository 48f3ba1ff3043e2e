namespace DraleLio
{
    public partial class TimKiem
    {
        protected global::System.Web.UI.WebControls.ListView ListView1;
    }
}
