/*
 * Requires a session user. It copies the logged-in KHACH_HANG's ID into the public IDKH field, or
 * redirects to DangNhap.aspx when Session has no User.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.UC;

namespace DraleLio
{
    public class LichSuDatHang : System.Web.UI.Page
    {
        /// <summary>
        /// Stays 0 until Page_Load finds a user in session.
        /// </summary>
        public long IDKH = 0;
        protected HtmlGenericControl error;
        protected MenuAccountCtrl MenuAccountCtrl1;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] != null)
            {
                // If Session["User"] holds an object that is not a KHACH_HANG, the as-cast yields
                // null and reading user.ID throws NullReferenceException.
                var user = Session["User"] as KHACH_HANG;
                IDKH = user.ID;
            }
            else
            {
                // Redirect with only a URL ends the response, so nothing after it runs for this
                // request.
                Response.Redirect("DangNhap.aspx");
            }
        }
    }
}
