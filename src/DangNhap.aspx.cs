/*
 * A session that already has a user is sent straight to LichSuDatHang.aspx. Otherwise, when a User
 * value arrives, the MD5-hashed password is checked: a match stores the customer in
 * Session["User"] and redirects there, and a miss shows an alert in the error element.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class DangNhap : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] == null)
            {
                // Request["User"] looks in the query string, form, cookies and server variables,
                // so either a GET or a POST can log in.
                if (Request["User"] != null)
                {
                    string username = Request["User"];
                    string password = Request["Pass"];
                    KHACH_HANG user = KhachHangModels.DangNhap(username, Utils.ConvertMD5(password));
                    if (user != null)
                    {
                        Session["User"] = user;
                        Response.Redirect("LichSuDatHang.aspx");
                    }
                    else error.InnerHtml = "<div class='alert alert-danger'>Username hoặc password không đúng !!!</div>";
                }
            }
            else
            {
                Response.Redirect("LichSuDatHang.aspx");
            }
        }

    }
}
