/*
 * On first load, fills the public ltSanPham with LaySanPhamDacBiet products for the control's
 * markup to render; on postbacks it stays null.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DraleLio.UC
{
    public partial class SanPhamDacBietCtrl : System.Web.UI.UserControl
    {
        public string dsSanPham;
        public List<SAN_PHAM> ltSanPham;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ltSanPham = DAO.SanPhamModels.LaySanPhamDacBiet();
            }
        }

    }
}
