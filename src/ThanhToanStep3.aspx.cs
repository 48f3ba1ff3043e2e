/*
 * First checkout step, acting as a gate. On first load, a missing or empty cart sends the visitor
 * to the home page, and a logged-in user skips ahead to step two. Guests stay on this page. On
 * postback without a logged-in user, a fixed message is written into the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio
{
    public partial class ThanhToanStep1 : System.Web.UI.Page
    {
        protected DraleLio.UC.SummaryGioHangCtrl SummaryGioHangCtrl1;
        protected DraleLio.UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected DraleLio.UC.DangKyNhanTinCtrl DangKyNhanTinCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // If the session holds something other than this dictionary type, the as-cast
                // gives null, which is handled the same as an empty cart.
                Dictionary<long, SAN_PHAM> giohang = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                if (giohang == null || giohang.Count == 0)
                    Response.Redirect("Default.aspx");
                if (Session["User"] != null)
                {
                    Response.Redirect("ThanhToanStep2.aspx");
                }
            }
            else
            {
                if (Session["User"] == null)
                {
                    Response.Write("sai roi");
                }
            }
        }
    }
}
