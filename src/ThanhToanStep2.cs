/*
 * Second checkout step, which gathers the buyer's name, address, phone and email. On first load, a
 * query string carrying the master-page-prefixed field names updates the buyer's details and
 * redirects to step three. Logged-in users have their session customer object edited in place,
 * while guests get a new customer stored under Session["kh"]. PreRender runs after Load, so on
 * every request a logged-in user's saved details overwrite whatever the form held.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio
{
    public partial class ThanhToanStep2 : System.Web.UI.Page
    {
        protected HtmlInputText txtHoTen;
        protected HtmlInputText txtDiaChi;
        protected HtmlInputText txtSoDienThoai;
        protected HtmlInputText txtEmail;
        protected DraleLio.UC.SummaryGioHangCtrl SummaryGioHangCtrl1;
        protected DraleLio.UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected DraleLio.UC.DangKyNhanTinCtrl DangKyNhanTinCtrl1;

        protected void Page_PreRender(object sender, EventArgs e)
        {
            // The as-cast yields null if the session holds another type, so kh would then be null
            // below.
            if (Session["User"] != null)
            {
                KHACH_HANG kh = Session["User"] as KHACH_HANG;
                txtHoTen.Value = kh.HoTen;
                txtSoDienThoai.Value = kh.DienThoai;
                txtDiaChi.Value = kh.DiaChi;
                txtEmail.Value = kh.Email;
                // Browsers do not submit disabled inputs, which matches the logged-in branch of
                // Page_Load reading only address and phone.
                txtHoTen.Disabled = true;
                txtEmail.Disabled = true;
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                string ho = string.Empty;
                string dc = string.Empty;
                string dt = string.Empty;
                string email = string.Empty;
                // Only the phone key is checked. If any other key read afterwards is missing, its
                // ToString() throws.
                if (Request.QueryString["ctl00$ContentPlaceHolder1$txtSoDienThoai"] != null)
                {
                    dc = Request.QueryString["ctl00$ContentPlaceHolder1$txtDiaChi"].ToString();
                    dt = Request.QueryString["ctl00$ContentPlaceHolder1$txtSoDienThoai"].ToString();
                    KHACH_HANG kh;
                    if (Session["User"] != null)
                    {
                        // This edits the object held in the session itself, so the new address and
                        // phone persist for later pages.
                        kh = Session["User"] as KHACH_HANG;
                        kh.DiaChi = dc;
                        kh.DienThoai = dt;
                    }
                    else
                    {
                        ho = Request.QueryString["ctl00$ContentPlaceHolder1$txtHoTen"].ToString();
                        email = Request.QueryString["ctl00$ContentPlaceHolder1$txtEmail"].ToString();
                        kh = new KHACH_HANG();
                        kh.HoTen = ho;
                        kh.DiaChi = dc;
                        kh.DienThoai = dt;
                        kh.Email = email;
                        // Guest details are stored under "kh", separate from "User", so the guest
                        // is not treated as logged in.
                        Session["kh"] = kh;
                    }
                    // Response.Redirect ends the request here, so PreRender does not run on this
                    // path.
                    Response.Redirect("ThanhToanStep3.aspx");
                }
            }
        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {

        }
    }
}
