/*
 * Signs an admin in. btnLogin_Click checks the username and password inputs, hashes the trimmed
 * password with ConvertMD5 and asks NguoiDungModels.Login for a matching account. A match is
 * stored in Session["NGUOI_DUNG"], which the other admin pages read as the signed-in user, and the
 * browser goes to the account home page. Otherwise txtInfo shows the reason for the failure.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin
{
    public partial class Login : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The message element is hidden on first load and made visible only when a check
                // fails.
                this.txtInfo.Visible = false;
            }
        }
        protected void btnLogin_Click(object sender, EventArgs e)
        {
            string userName = txtUserName.Value;
            string password = txtPassword.Value;
            // The joined string is empty only when both fields are empty; the single-field checks
            // follow.
            if (userName + password == "")
            {
                this.txtInfo.Visible = true;
                this.txtInfo.InnerText = "Tên đăng nhập và mật khẩu không được trống.";
                return;
            }
            else
            {
                if (userName == "")
                {
                    this.txtInfo.Visible = true;
                    this.txtInfo.InnerText = "Tên đăng nhập không được trống.";
                    return;
                }
                if (password == "")
                {
                    this.txtInfo.Visible = true;
                    this.txtInfo.InnerText = "Mật khẩu không được trống.";
                    return;
                }
                // The blank checks use the raw values, so a username made only of spaces passes
                // them and is trimmed to empty here.
                NGUOI_DUNG account = NguoiDungModels.Login(userName.Trim(), DAO.Utils.ConvertMD5(password.Trim()));
                if (account == null)
                {
                    this.txtInfo.Visible = true;
                    this.txtInfo.InnerText = "Tên đăng nhập và mật khẩu không đúng.";
                    return;
                }

                else
                {
                    Session["NGUOI_DUNG"] = account;
                    Response.Redirect("~/Admin/Account/Home.aspx");
                }
            }
        }
    }
}
