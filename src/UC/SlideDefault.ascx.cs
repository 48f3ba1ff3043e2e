using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class SlideDefault : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            List<SAN_PHAM> tempList = new List<SAN_PHAM>();
            tempList =  SanPhamModels.LaySanPhamTheoLoai(12, tempList);
            rptProSlider.DataSource = tempList;
            rptProSlider.DataBind();
        }
    }
}
