/*
 * Lets a super-admin create an account. Page_Load checks CheckAuthentication("SAdmin") and sends
 * anyone else to the account home page. On first load it shows any pending Session["Info"] message
 * and writes the gender and role drop-downs as raw HTML. Those selects are not server controls, so
 * btnAdd_Click reads them back from Request.Form by their name attributes, builds a NGUOI_DUNG
 * from the inputs and saves it. On success a message is parked in Session["Info"] and the browser
 * goes to the account list, whose load shows it once.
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
    public partial class Add : System.Web.UI.Page
    {
        #region properties

        #endregion

        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("SAdmin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
            else
            {
                Response.Redirect("~/Admin/Account/Home.aspx");
            }
        }
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            // A missing Session["Info"] is null, which also differs from "", so this branch runs
            // and assigns null. Clearing the value to "" makes a real message appear only once.
            if(((string)Session["Info"]) != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            LoadGender();
            LoadRole();
        }

        private void LoadGender()
        {
            StringBuilder builder = new StringBuilder();
            // btnAdd_Click reads this select from Request.Form under the name "gender", and the
            // option values 0 and 1 become GioiTinh.
            builder.Append("<select class=\"form-control\" id=\"gender\" name=\"gender\">");
            builder.Append("<option value=\"0\">Nam</option>");
            builder.Append("<option value=\"1\">Nữ</option>");
            builder.Append("</select>");
            lstGender.InnerHtml = builder.ToString();
        }
        private void LoadRole()
        {
            StringBuilder builder = new StringBuilder();
            // The option values become IDLoaiNguoiDung: 2 is labelled Admin and 1 Super Admin.
            // This matches the account list, which shows 1 as Super Admin and anything else as
            // Admin.
            builder.Append("<select class=\"form-control\" id=\"role\" name=\"role\">");
            builder.Append("<option value=\"2\">Admin</option>");
            builder.Append("<option value=\"1\">Super Admin</option>");
            builder.Append("</select>");
            lstRole.InnerHtml = builder.ToString();
        }
        #endregion

        #region functions
        #endregion

        #region SupportMethod
        #endregion

        #region SupportEvent
        protected void btnAdd_Click(object sender, EventArgs e)
        {
           // The password is stored only as its ConvertMD5 hash. int.Parse throws if a posted
           // select value is missing or not a number. ParseExact accepts only dd/MM/yyyy, so
           // "05/03/1990" is 5 March 1990 while "5/3/1990" throws, and nothing here catches
           // either.
           NGUOI_DUNG objUser = new NGUOI_DUNG
               {
                   TenDangNhap = this.txtUserName.Value,
                   MatKhau = DAO.Utils.ConvertMD5(txtPassword.Value),
                   DiaChi = txtAddress.Value,
                   Email = txtEmail.Value,
                   HoTen = txtFullName.Value,
                   GioiTinh = int.Parse(Request.Form["gender"]),
                   IDLoaiNguoiDung = int.Parse(Request.Form["role"]),
                   DienThoai = txtPhone.Value,
                   NgaySinh = DateTime.ParseExact(txtBirthDay.Value, "dd/MM/yyyy", new CultureInfo("en-US")), 
               };
            bool flag = DAO.NguoiDungModels.Add(objUser);
            if(flag)
            {
                Session["Info"] = "<div class='alert alert-success'>Thêm tài khoản thành công !!!</div>";
                Response.Redirect("~/Admin/Account/Index.aspx");                
            }
            else
            {
                // On failure the page stays where it is and the inputs keep their posted values.
                info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Account/Home.aspx");
        }
     
        #endregion

      
    }
}
