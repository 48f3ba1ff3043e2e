using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class SanPhamTrangChuCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            List<SAN_PHAM> tempList = new List<SAN_PHAM>();
            tempList =  SanPhamModels.LaySanPhamTheoLoai(10, tempList);
            rptHomPhone.DataSource = tempList;
            rptHomPhone.DataBind();
            List<SAN_PHAM> tempList1 = new List<SAN_PHAM>();
            tempList1 = SanPhamModels.LaySanPhamTheoLoai(11, tempList1);

            rptPhueKien.DataSource = tempList1;
            rptPhueKien.DataBind();
        }
    }
}
