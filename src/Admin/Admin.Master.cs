/*
 * Master page for the admin area; its logout button drops the signed-in NGUOI_DUNG from session
 * and sends the browser to ~/Administrator.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin
{
    public partial class Admin : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void btnLogout_Click(object sender, EventArgs e)
        {
            this.Session["NGUOI_DUNG"] = null;
            this.Response.Redirect("~/Administrator");
        }
    }
}
