/*
 * Code-behind with an empty Page_Load; the page's content comes from its markup and from the user
 * controls declared in its designer partial.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class SanPham : System.Web.UI.Page
    {
        public string dsSanPham;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
