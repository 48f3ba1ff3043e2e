/*
 * On every load, binds the rptMucPhi repeater to what LaySanPhamTheoLoai returns for category ID
 * 6, given an empty starting list that the result then replaces.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class MeneMetroBottomCtrl : System.Web.UI.UserControl
    {
        protected Repeater rptMucPhi;
        protected void Page_Load(object sender, EventArgs e)
        {
            List<SAN_PHAM> tempList = new List<SAN_PHAM>();
            tempList =  SanPhamModels.LaySanPhamTheoLoai(6, tempList);
            rptMucPhi.DataSource = tempList;
            rptMucPhi.DataBind();
        }
    }
}
