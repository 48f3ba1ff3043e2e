using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class SlideTinTucCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            rptTinTuc.DataSource = TinTucModels.LayTatCaBaiViet();
            rptTinTuc.DataBind();
        }
    }
}
