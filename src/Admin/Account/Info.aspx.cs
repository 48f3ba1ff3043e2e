/*
 * Lets a signed-in admin view and edit their own profile, working from the NGUOI_DUNG object that
 * Login stored in Session["NGUOI_DUNG"]. On first load LoadData copies that object's fields into
 * the inputs and builds the gender select with the current value marked. On postback
 * btnUpdate_Click writes the edited fields onto the session object and hands it to
 * DAO.NguoiDungModels.Update. Success parks a message in Session["Info"] and redirects to this
 * same page, so the fresh load shows the message and refills the form.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.Account
{
    public partial class Info : System.Web.UI.Page
    {
        #region properties
        #endregion

        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            // Unlike the account pages, a failed check does not redirect here; the page simply
            // skips loading.
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if(((string)Session["Info"]) != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            // The record comes from the signed-in user rather than a query-string ID, so through
            // this page an admin reaches only their own record.
            NGUOI_DUNG account = (NGUOI_DUNG)System.Web.HttpContext.Current.Session["NGUOI_DUNG"];
            txtAddress.Value = account.DiaChi;
            txtEmail.Value = account.Email;
            txtFullName.Value = account.HoTen;
            txtUserName.Value = account.TenDangNhap;
            txtPhone.Value = account.DienThoai;
            // The date is written as dd/MM/yyyy so that it round-trips through ParseExact on
            // update.
            txtBirthDay.Value = account.NgaySinh.ToString("dd/MM/yyyy");
            StringBuilder builder = new StringBuilder();
            builder.Append("<select class=\"form-control\" id=\"gender\" name=\"gender\">");
            // Each option is marked selected only when GioiTinh equals its value. For any other
            // value neither option is marked, and the browser shows the first.
            if(account.GioiTinh == 0)
                builder.Append("<option selected=\"selected\" value=\"0\">Nam</option>");
            else
                builder.Append("<option value=\"0\">Nam</option>");
            if (account.GioiTinh == 1)
                builder.Append("<option selected=\"selected\" value=\"1\">Nữ</option>");
            else
                builder.Append("<option value=\"1\">Nữ</option>");
            builder.Append("</select>");
            lstGender.InnerHtml = builder.ToString();
        }
        #endregion

        #region functions
        #endregion

        #region SupportMethod

        #endregion

        #region SupportEvent
        protected void btnUpdate_Click(object sender, EventArgs e)
        {
            NGUOI_DUNG userAccount = (NGUOI_DUNG)System.Web.HttpContext.Current.Session["NGUOI_DUNG"];
            // Username and role are not taken from the form, so they keep their stored values;
            // only address, email, name, gender, phone and birth date change.
            userAccount.DiaChi = txtAddress.Value;
            userAccount.Email = txtEmail.Value;
            userAccount.HoTen = txtFullName.Value;
            // int.Parse throws on a missing gender field, and ParseExact throws on a date that is
            // not in dd/MM/yyyy form.
            userAccount.GioiTinh = int.Parse(Request.Form["gender"]);
            userAccount.DienThoai = txtPhone.Value;
            userAccount.NgaySinh = DateTime.ParseExact(txtBirthDay.Value, "dd/MM/yyyy", new CultureInfo("en-US"));
            bool flag = DAO.NguoiDungModels.Update(userAccount);
            if(flag)
            {
                Session["Info"] = "<div class='alert alert-success'>Cập nhật thông tin thành công.</div>";
                Response.Redirect("~/Admin/Account/Info.aspx");
            }
            else
                info.InnerHtml = "<div class='alert alert-danger'>Cập nhật thông tin thất bại.</div>";
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Account/Home.aspx");
        }
        #endregion

      
    }
}
