/*
 * Drives the running site through a Browser that keeps its own cookies, then checks the results in
 * the database through site.Count and site.Scalar and in the mail pickup folder site.Mail. Every
 * class in the "Site" collection shares one Site instance and its database. Each test therefore
 * works with its own user names and e-mail addresses, or with the existing customer khachhang.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>Customer accounts, wish list, newsletter and order history through the real host.</summary>
    [Collection("Site")]
    public class AccountTests
    {
        private readonly Site site;
        public AccountTests(Site site) { this.site = site; }

        /// <summary>
        /// The fields of the registration form. DangKy=on is added only for opt-in, as a browser
        /// posts a ticked checkbox and leaves out an unticked one.
        /// </summary>
        private static string[] Registration(string user, string email, bool optIn) =>
            new[] { "hoten=Trần Mới", "email=" + email, "DienThoai=0955", "DiaChi=Hue", "UserName=" + user, "PassWord=matkhau" }
                .Concat(optIn ? new[] { "DangKy=on" } : new string[0]).ToArray();

        [Fact]
        public void RegistrationWithOptInStoresTheCustomerSubscribesLogsInAndSendsTheWelcomeMail()
        {
            using (var browser = new Browser(site))
            {
                // The same fields sent as a GET query string do not register anyone: there is no
                // redirect and no row is added.
                Assert.Equal("", browser.Get("DangKyTaiKhoan.aspx?" + string.Join("&", Registration("tranmoi", "tranmoi@lumen.example", true))).Location ?? "");
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM KHACH_HANG WHERE TenDangNhap = 'tranmoi'"));
                Assert.Equal("/", browser.Post("DangKyTaiKhoan.aspx", Registration("tranmoi", "tranmoi@lumen.example", true)).Location);
                // MatKhau holds the lower-case hex MD5 of the posted password, as Utils.ConvertMD5
                // makes it, never the plain text.
                Assert.Equal("a788f6d55914857d4b97c1de99cb896b", site.Scalar("SELECT MatKhau FROM KHACH_HANG WHERE TenDangNhap = 'tranmoi'"));
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM DANG_KY_NHAN_MAIL WHERE Email = 'tranmoi@lumen.example' AND TrangThai = 1"));
                Assert.Contains("Xin chào Trần Mới", browser.Get("Default.aspx").Text);
                // Mail goes to files in the pickup folder, and exactly one of them must be
                // addressed to the new customer.
                var mail = Directory.GetFiles(site.Mail).Select(File.ReadAllText).Single(m => m.Contains("To: tranmoi@lumen.example"));
                // The body follows the first blank line after the headers and is base64 UTF-8, so
                // it is decoded before its text is searched.
                var body = Encoding.UTF8.GetString(Convert.FromBase64String(mail.Substring(mail.IndexOf("\r\n\r\n")).Trim()));
                Assert.Contains("Chúc mừng bạn đã đăng ký thông tin thành công", body);
            }
        }

        [Fact]
        public void RegistrationWithoutOptInLogsInWithoutSubscribing()
        {
            using (var browser = new Browser(site))
            {
                Assert.Equal("/", browser.Post("DangKyTaiKhoan.aspx", Registration("khongnhan", "khongnhan@lumen.example", false)).Location);
                // CheckLogin answering "True" shows that registering also logged the browser in.
                Assert.Equal("True", browser.Get("AjaxLogin.aspx?CheckLogin=1").Body);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM DANG_KY_NHAN_MAIL WHERE Email = 'khongnhan@lumen.example'"));
            }
        }

        [Fact]
        public void RegistrationRefusesATakenUserNameOrEmailAndSendsNoMail()
        {
            using (var browser = new Browser(site))
            {
                // The user name and the e-mail address are each checked against existing customers
                // on their own; either clash refuses the form.
                Assert.Contains("Tên đăng nhập khachhang đã được sử dụng", browser.Post("DangKyTaiKhoan.aspx", Registration("khachhang", "khac@lumen.example", false)).Text);
                Assert.Contains("Email khachhang@lumen.example đã được sử dụng", browser.Post("DangKyTaiKhoan.aspx", Registration("khac", "khachhang@lumen.example", false)).Text);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM KHACH_HANG WHERE TenDangNhap = 'khac' OR Email = 'khac@lumen.example'"));
                Assert.DoesNotContain(Directory.GetFiles(site.Mail).Select(File.ReadAllText), m => m.Contains("To: khac@lumen.example"));
            }
        }

        [Fact]
        public void LogInPageOpensTheOrderHistoryAndLogOutClosesIt()
        {
            using (var browser = new Browser(site))
            {
                // A guest is redirected to the log-in page. TrimStart lets a rooted or a relative
                // Location both match.
                Assert.Equal("DangNhap.aspx", browser.Get("LichSuDatHang.aspx").Location.TrimStart('/'));
                Assert.Contains("Username hoặc password không đúng", browser.Post("DangNhap.aspx", "User=khachhang", "Pass=sai").Text);
                Assert.Equal("LichSuDatHang.aspx", browser.Post("DangNhap.aspx", "User=khachhang", "Pass=khach123").Location.TrimStart('/'));
                var history = browser.Get("LichSuDatHang.aspx");
                Assert.Contains("LayLichSuDatHang(1)", history.Body);
                Assert.Contains("Xin chào Nguyễn Văn Khách", history.Text);
                Assert.Equal("True", browser.Get("AjaxLogin.aspx?CheckLogin=1").Body);
                Assert.Equal("True", browser.Get("AjaxLogin.aspx?DangXuat=1").Body);
                Assert.Equal("False", browser.Get("AjaxLogin.aspx?CheckLogin=1").Body);
            }
        }

        [Fact]
        public void AjaxAndPageMethodLogInAnswerTheName()
        {
            using (var browser = new Browser(site))
            {
                // A wrong password answers an empty body, and so does a GET with the correct
                // password. Only the POST further down answers the name.
                Assert.Equal("", browser.Post("AjaxLogin.aspx", "id=khachhang", "pw=sai", "rm=false").Body);
                Assert.Equal("", browser.Get("AjaxLogin.aspx?id=khachhang&pw=khach123&rm=true").Body);
                // The page method returns a JSON string: the customer's name on success, or the
                // text "false".
                Assert.Equal("\"Nguyễn Văn Khách\"", browser.PageMethod("CS.aspx/DangNhap", "{\"User\":\"khachhang\",\"Password\":\"khach123\"}"));
                Assert.Equal("\"false\"", browser.PageMethod("CS.aspx/DangNhap", "{\"User\":\"khachhang\",\"Password\":\"sai\"}"));
                var login = browser.Post("AjaxLogin.aspx", "id=khachhang", "pw=khach123", "rm=true");
                // The answer is the name, a comma and a number. The cookies hold the user name for
                // "remember me" but never the password.
                Assert.Matches("^Nguyễn Văn Khách,\\d+$", login.Body);
                Assert.Contains("id=khachhang", login.Cookies);
                Assert.DoesNotContain("pw=", login.Cookies);
            }
        }

        [Fact]
        public void WishListTakesEachProductOnceAndListsThem()
        {
            // Adds a customer straight into the database with the same MD5 that Utils produces, so
            // the normal log-in can match it.
            site.Scalar("INSERT INTO KHACH_HANG (IDNhomKhachHang, TenDangNhap, MatKhau, Email, HoTen) VALUES (1, 'yeuthich', @p0, 'yt@lumen.example', 'Người Yêu Thích')",
                DAO.Utils.ConvertMD5("yt"));
            using (var browser = new Browser(site))
            {
                // A guest is sent from the wish list to the site root, and the add call answers
                // "False" for a guest.
                Assert.Equal("/", browser.Get("SanPhamYeuThich.aspx").Location);
                Assert.Equal("False", browser.Get("CS.aspx?InsertWish=1&IDSP=1").Body);
                Assert.Equal("Người Yêu Thích,0", browser.Post("AjaxLogin.aspx", "id=yeuthich", "pw=yt", "rm=false").Body);
                Assert.Equal("True", browser.Get("CS.aspx?InsertWish=1&IDSP=1").Body);
                // A second add of the same product answers "Exist" and stores nothing, which is
                // why the list below counts 2.
                Assert.Equal("Exist", browser.Get("CS.aspx?InsertWish=1&IDSP=1").Body);
                Assert.Equal("True", browser.Get("CS.aspx?InsertWish=1&IDSP=6").Body);
                var page = browser.Get("SanPhamYeuThich.aspx").Text;
                Assert.Contains("Điện thoại Sao Mai S1", page);
                Assert.Contains("Máy tính bảng Hoa Sen 10", page);
                Assert.Contains("Yêu thích ( 2 )", page);
            }
        }

        [Fact]
        public void NewsletterBoxSubscribesAnEmail()
        {
            using (var browser = new Browser(site))
            {
                // The page method answers the JSON value true and stores the address with
                // TrangThai 1.
                Assert.Equal("true", browser.PageMethod("CS.aspx/DangKyEmail", "{\"Email\":\"tin@lumen.example\"}"));
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM DANG_KY_NHAN_MAIL WHERE Email = 'tin@lumen.example' AND TrangThai = 1"));
            }
        }
    }
}
