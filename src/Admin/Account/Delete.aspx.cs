/*
 * Deletes an admin account on behalf of a super admin. Page_Load needs an ID in the query string
 * and a POST that carries the session's anti-forgery token. It calls NguoiDungModels.Delete,
 * leaves the outcome as an HTML alert in Session["Info"] for the list page to show, and redirects
 * to that list.
 */
using DraleLio.DAO;
using System;
using System.Web.UI;

namespace DraleLio.Admin.Account
{
    public partial class Delete : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // A visitor who is not signed in is already redirected to the log-in page inside
            // CheckAuthentication. Only a signed-in admin who is not a super admin reaches the
            // else branch.
            if (Utils.CheckAuthentication("SAdmin"))
            {
                //lay ID tai khoan
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    // A plain GET, such as a followed link, or a wrong token ends here without
                    // deleting anything.
                    Response.Redirect("~/Admin/Account/Index.aspx");
                }
                else
                {
                    bool result = NguoiDungModels.Delete(long.Parse(ID));
                    if (result == true)
                        Session["Info"] = "<div class='alert alert-success'>Xóa tài khoản thành công !!!</div>";
                    else
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";

                    Response.Redirect("~/Admin/Account/Index.aspx");
                }
            }
            else
            {
                Response.Redirect("~/Admin/Account/Home.aspx");
            }
        }
    }
}
