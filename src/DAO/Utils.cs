using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Configuration;
using System.Net.Mail;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Configuration;
using System.Web.Hosting;
using System.Web.SessionState;

namespace DraleLio.DAO
{
    /// <summary>
    /// Helpers shared by the storefront and the admin pages: admin rights, password hashing,
    /// newsletter sign-up, image files, cookies, mail and the star rating.
    /// </summary>
    public class Utils
    {
        /// <summary>
        /// Admin/Login keeps the signed-in NGUOI_DUNG in Session["NGUOI_DUNG"]. "Admin" lets any
        /// signed-in user in, "SAdmin" only IDLoaiNguoiDung 1. Nobody signed in is sent to the
        /// log-in page.
        /// </summary>
        public static bool CheckAuthentication(string role)
        {
            HttpContext context = HttpContext.Current;
            NGUOI_DUNG user = context.Session["NGUOI_DUNG"] as NGUOI_DUNG;
            if (user == null)
            {
                context.Response.Redirect("~/Administrator");
                return false;
            }
            if (role == "SAdmin")
                return user.IDLoaiNguoiDung == 1;
            return true;
        }
        /// <summary>
        /// The session's anti-forgery token, made on first use; the admin pages post it with each
        /// delete (Admin.Master's DeleteItems).
        /// </summary>
        public static string AntiForgeryToken()
        {
            HttpSessionState session = HttpContext.Current.Session;
            if (session["Token"] == null)
            {
                byte[] bytes = new byte[16];
                using (RandomNumberGenerator random = RandomNumberGenerator.Create())
                    random.GetBytes(bytes);
                session["Token"] = BitConverter.ToString(bytes).Replace("-", "");
            }
            return (string)session["Token"];
        }
        /// <summary>
        /// True for a POST that carries the session's anti-forgery token, so a link or a page of
        /// another site cannot make a signed-in admin delete.
        /// </summary>
        public static bool CheckAntiForgeryToken()
        {
            HttpRequest request = HttpContext.Current.Request;
            return request.HttpMethod == "POST" && request.Form["token"] == AntiForgeryToken();
        }
        /// <summary>
        /// Lower-case hex MD5 of the UTF-8 text; passwords are stored this way.
        /// </summary>
        public static string ConvertMD5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(text));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                    sb.Append(b.ToString("x2"));
                return sb.ToString();
            }
        }
        public static bool DangKyMailNhanTin(DANG_KY_NHAN_MAIL dangKy)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.DANG_KY_NHAN_MAIL.Add(dangKy);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// The path is mapped on the server ("~/..." or relative to the page); a missing file is
        /// left alone.
        /// </summary>
        public static void DeleteFile(string path)
        {
            string file = HttpContext.Current.Server.MapPath(path);
            if (File.Exists(file))
                File.Delete(file);
        }
        /// <summary>
        /// True when the file name has one of the picture types that UploadImage stores.
        /// </summary>
        public static bool IsImage(string fileName)
        {
            string[] images = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };
            return images.Contains(Path.GetExtension(fileName).ToLowerInvariant());
        }
        /// <summary>
        /// Saves an image under a new unique name in the folder and returns that name, or
        /// string.Empty when the file is not an image.
        /// </summary>
        public static string UploadImage(HttpPostedFile file, string folder)
        {
            string ext = Path.GetExtension(file.FileName).ToLowerInvariant();
            if (!IsImage(file.FileName))
                return string.Empty;
            string dir = HttpContext.Current.Server.MapPath(folder);
            Directory.CreateDirectory(dir);
            string name = Guid.NewGuid().ToString("N") + ext;
            file.SaveAs(Path.Combine(dir, name));
            return name;
        }
        public static string ReadCookie(string name)
        {
            HttpCookie cookie = HttpContext.Current.Request.Cookies[name];
            return cookie == null ? null : cookie.Value;
        }
        /// <summary>
        /// Sends an HTML mail from the website's account (CAU_HINH_WEBSITE); host, port and
        /// delivery come from system.net/mailSettings. False when it could not be sent.
        /// </summary>
        public static bool SendGMail(string to, string body, string subject)
        {
            try
            {
                CAU_HINH_WEBSITE cauHinh = CauHinhWebsiteModels.GetFirst();
                using (MailMessage mail = new MailMessage(cauHinh.SmtpGMail, to, subject, body))
                using (SmtpClient client = new SmtpClient())
                {
                    mail.IsBodyHtml = true;
                    mail.BodyEncoding = Encoding.UTF8;
                    mail.SubjectEncoding = Encoding.UTF8;
                    client.Credentials = new NetworkCredential(cauHinh.SmtpGMail, cauHinh.SmtpPassGMail);
                    // Mono's SmtpClient takes host and port from mailSettings but not the delivery
                    // method; a pickup folder given there is relative to the site's root.
                    SmtpSection smtp = (SmtpSection)WebConfigurationManager.GetSection("system.net/mailSettings/smtp");
                    client.DeliveryMethod = smtp.DeliveryMethod;
                    if (smtp.DeliveryMethod == SmtpDeliveryMethod.SpecifiedPickupDirectory)
                        client.PickupDirectoryLocation = HostingEnvironment.MapPath("~/" + smtp.SpecifiedPickupDirectory.PickupDirectoryLocation);
                    client.Send(mail);
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Averages the non-zero star ratings and rounds; zero ratings are left out so they do not
        /// pull the mean down. Ratings 4, 5, 0 give 9 / 2 = 4.5, which rounds to 4 by banker's
        /// rounding.
        /// </summary>
        public static string GenerateRation(List<DANH_GIA> GG)
        {
            decimal soSao = (decimal)GG.Where(w => w.SoSao != 0).Count();
            decimal Sao = (decimal)GG.Where(w => w.SoSao != 0).Sum(s => s.SoSao);
            decimal result = 0;
            // With no rated rows the result stays 0, which draws five empty stars.
            if (soSao > 0 && Sao > 0)
                result = Math.Round(Sao / soSao);
            // result has no fraction after rounding, so its string parses as an int.
            return GenerateRatingTheoSoSao(int.Parse(result.ToString()));
        }
        /// <summary>
        /// Draws sao filled stars, then empty stars up to five; a value above five gives only
        /// filled stars.
        /// </summary>
        public static string GenerateRatingTheoSoSao(int sao)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<div class='rating'>");
            for (int i = 0; i < sao; i++)
            {
                sb.Append("<i class='fa fa-star'></i>");
            }
            if ((5 - sao) > 0)
            {
                for (int i = 0; i < 5 - sao; i++)
                {
                    sb.Append("<i class='fa fa-star-o'></i>");
                }
            }
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
