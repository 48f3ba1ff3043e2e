using DraleLio.DAO;
using DraleLio.UI.UC.SanPhamDacBiet;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio.UC
{
    public partial class SanPhamDacBietCtrl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Public so the markup can read it, though nothing here sets it.
        /// </summary>
        public string dsSanPham;
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }
    }
}
