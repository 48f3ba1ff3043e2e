/*
 * Handles the registration form. When hoten is posted, it builds a KHACH_HANG with an MD5-hashed
 * password and group 1, then acts on the code from KhachHangModels.DangKy. On code 1 it may add a
 * newsletter subscription, logs the user in through Session["User"], redirects home and sends a
 * welcome mail. Codes 2 and 3 show that the username or email is already in use, and code 4 shows
 * a generic failure. GenerateMailTemplte supplies the fixed HTML body of the welcome mail.
 */
using DraleLio.DAO;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class DangKyTaiKhoan : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The presence of hoten separates a submitted form from the first display, which just
            // renders the empty form.
            if (Request.Form["hoten"] != null)
            {
                var hoten = Request.Form["hoten"];
                var email = Request.Form["email"];
                var dienthoai = Request.Form["DienThoai"];
                var diachi = Request.Form["DiaChi"];
                var username = Request.Form["UserName"];
                var password = Request.Form["PassWord"];
                // A checked checkbox posts "on"; an unchecked one posts nothing, leaving nhanmail
                // null.
                var nhanmail = Request.Form["DangKy"];
                // GioiTinh is always null and IDNhomKhachHang always 1 here. The password uses the
                // same Utils.ConvertMD5 as the login code, so later logins can match.
                KHACH_HANG kh = new KHACH_HANG { DiaChi = diachi, DienThoai = dienthoai, Email = email, GioiTinh = null, HoTen = hoten, IDNhomKhachHang = 1, MatKhau = Utils.ConvertMD5(password), TenDangNhap = username };
                // Codes handled below: 1 success, 2 username taken, 3 email taken, 4 failure. Any
                // other value leaves the page with no message.
                int kq = KhachHangModels.DangKy(kh);
                if (kq == 1)
                {
                    if (nhanmail == "on")
                    {
                        // TrangThai 1 makes the subscription show up in
                        // DangKyNhanMailModels.GetAll. The result of DangKyMailNhanTin is not
                        // checked.
                        DANG_KY_NHAN_MAIL obj = new DANG_KY_NHAN_MAIL { DiaChi = diachi, Email = email, HoTen = hoten, TrangThai = 1 };
                        Utils.DangKyMailNhanTin(obj);
                    }
                    // The new account is read back through the login lookup, so the session holds
                    // the customer object that DangNhap returns.
                    KHACH_HANG user = KhachHangModels.DangNhap(username, Utils.ConvertMD5(password));
                    Session["User"] = user;
                    // Passing false keeps the request running after the redirect is set, which
                    // lets the welcome mail below still be sent.
                    Response.Redirect("/", false);
                }
                if (kq == 2)
                {
                    // The username is HTML-encoded because InnerHtml renders markup and the value
                    // comes from the form.
                    error.InnerHtml = "Tên đăng nhập " + HttpUtility.HtmlEncode(username) + " đã được sử dụng";
                }
                if (kq == 3)
                    error.InnerHtml = "Email " + HttpUtility.HtmlEncode(email) + " đã được sử dụng";
                if (kq == 4)
                    error.InnerHtml = "Đăng ký thất bại";
                // The welcome mail goes to every new account, whether or not the newsletter box
                // was checked.
                if (kq == 1)
                    Utils.SendGMail(email, GenerateMailTemplte(), "Chào mừng bạn đến với Lumen");
            }
        }

        /// <summary>
        /// Builds the same fixed HTML on every call, with no values from the request. A grey outer
        /// table holds a 650-pixel white panel, and inside it a 602-pixel text column sits between
        /// two 24-pixel spacer cells.
        /// </summary>
        private string GenerateMailTemplte()
        {
            System.Text.StringBuilder rs = new System.Text.StringBuilder();
            rs.Append("<table width='100%' border='0' align='center' cellpadding='0' cellspacing='0' bgcolor='#e8e8e8'>");
            rs.Append("<tbody><tr>");
            rs.Append("<td><table width='650' border='0' align='center' cellpadding='0' cellspacing='0' bgcolor='#e8e8e8' style='font-family:Arial, Helvetica, sans-serif;font-size:12px;'>");
            rs.Append("<tbody><tr>");
            rs.Append("<td valign='top' height='10'><img src='http://lumen.example/images/logo2.png' width='1' border='0' height='10' alt='' style='display:block;height:10px;width:235px;height:70px'></td>");
            rs.Append("</tr><tr>");
            rs.Append("<td valign='top' bgcolor='#ffffff'><table bgcolor='#ffffff' width='650' border='0' cellspacing='0' cellpadding='0'>");
            rs.Append("<tbody><tr>");
            rs.Append("<td valign='top' width='24'><img src='' border='0' width='24' height='1' alt='' style='display:block;width:24px;'></td>");
            rs.Append("<td valign='top' width='602' style='width:602px;'><table width='602' border='0' cellspacing='0' cellpadding='0'>");
            rs.Append("<tbody>");
            rs.Append("<tr>");
            rs.Append("<td valign='top'><p style='font-size:18px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 20px 0;font-weight:bold;'> Chúc mừng bạn đã đăng ký thông tin thành công tại lumen.example </p>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 20px 0;line-height:18px;'>Bạn vừa đăng ký nhận thông tin khuyến mãi mới nhất từ lumen.example - trang web mua sắm trực tuyến hàng đầu Việt Nam. Bạn sẽ nhận được: </p>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0;line-height:18px;'>");
            rs.Append("</p><ul style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0;line-height:18px;'>");
            rs.Append("<li>Những cập nhật tức thời về các sản phẩm  mới.</li>");
            rs.Append("<li>Các thông tin khuyến mãi hấp dẫn để bạn có cơ hội mua sắm các sản phẩm vừa ý với mức giá tiết kiệm nhất.</li>");
            rs.Append("</ul>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 20px 0;line-height:18px;'>Hãy bắt đầu với những sản phẩm chính hãng giá<strong> RẺ NHẤT THỊ TRƯỜNG</strong> cùng <a href='http://lumen.example/SanPhamKhuyenMai.aspx' title='Lumen Deals' target='_blank' style='font-weight:bold;'>Lumen Deals</a> hoặc truy cập <a href='http://lumen.example' title='Lumen' target='_blank' style='font-weight:bold;'>Lumen.example</a> thường xuyên để tham gia các chương trình khuyến mãi cực hấp dẫn cùng hàng trăm phần quà tặng hấp dẫn tại đây.</p>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 10px 0;line-height:18px;font-style:italic;'>Lưu ý: Thông tin đăng ký của bạn sẽ được bảo mật tuyệt đối và chỉ được sử dụng để nhận các thông tin khuyến mãi từ <a href='http://lumen.example/' title='Lumen' target='_blank' style='font-weight:bold;'>Lumen.example</a>. Bạn cũng có thể ngưng đăng kí nhận tin bất cứ lúc nào bằng việc bấm vào link cuối cùng của email khuyến mãi bạn nhận được từ <a href='http://lumen.example' title='Lumen' target='_blank' style='font-weight:bold;'>Lumen.example</a></p></td>");
            rs.Append("</tr>");
            rs.Append("<tr>");
            rs.Append("<td valign='top'><hr></td>");
            rs.Append("</tr>");
            rs.Append("<tr>");
            rs.Append("<td valign='top'><p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 10px 0;line-height:18px;'>Chúc bạn mua sắm thoải mái và thư giãn khi mua sắm cùng <strong>LUMEN.EXAMPLE</strong>. Nếu có nhu cầu giải đáp thắc mắc, đừng ngần ngại liên hệ với chúng tôi qua hộp thư <a href='mailto:lienhe@lumen.example' target='_blank'><span style='color:#013b71;'><strong>lienhe@lumen.example</strong></span></a></p>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 5px 0;font-weight:bold;line-height:18px;'>Trân trọng,</p>");
            rs.Append("<p style='font-size:12px;font-family:Arial, Helvetica, sans-serif;color:#000000;padding:0 0 5px 0;font-weight:bold;line-height:18px;'>Đội ngũ LUMEN.EXAMPLE</p></td>");
            rs.Append("</tr>");
            rs.Append("</tbody></table></td>");
            // The right-hand 24-pixel spacer cell, mirroring the left one so the text column stays
            // centred.
            rs.Append("<td valign='top' width='24'><img src='' width='24' border='0' height='1' alt=''></td></tr>");
            rs.Append("</tbody></table></td>");
            rs.Append("</tr>");
            rs.Append("<tr>");
            rs.Append("<td align='center' valign='top'><p style='padding:0;font-family:Arial, Helvetica, sans-serif;font-size:12px;color:#5f5f5f;line-height:18px;'><strong style='color:#5f5f5f;'>LUMEN</strong><br>");
            rs.Append("</p></td>");
            rs.Append("</tr>");
            rs.Append("</tbody></table></td>");
            rs.Append("</tr>");
            // Closes the outermost table opened at the start, leaving the nesting balanced.
            rs.Append("</tbody></table>");
            return rs.ToString();
        }
    }
}
