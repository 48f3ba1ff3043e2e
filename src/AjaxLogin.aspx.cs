/*
 * Answers AJAX calls selected by request fields. A posted id logs a customer in, CheckLogin
 * reports whether Session["User"] is set, and DangXuat removes it. Each check is independent, so
 * one request can trigger several, and their outputs are written one after another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace DraleLio
{
    public class AjaxLogin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.Form["id"] != null)
            {
                string username = Request.Form["id"], password = Request.Form["pw"];
                // bool.Parse sits outside the try, so a missing or non-boolean rm is not caught
                // here.
                bool rememberme = bool.Parse(Request.Form["rm"]);
                try
                {
                    // The password is hashed through DAO.Utils.ConvertMD5 before the lookup; a
                    // null result writes nothing to the response.
                    KHACH_HANG KH = DAO.KhachHangModels.DangNhap(username, DAO.Utils.ConvertMD5(password));
                    if (KH != null)
                    {

                        //Lưu thông tin khách hàng vào session
                        Session["User"] = KH;
                        //cookies
                        HttpCookie userInfo = new HttpCookie("ckiUser");
                        userInfo["ten"] = KH.HoTen;
                        userInfo["id"] = KH.TenDangNhap;

                        // Without remember-me the cookie gets a past expiry, which tells the
                        // browser to drop it instead of keeping it.
                        userInfo.Expires = DateTime.Now.AddMonths((rememberme == true) ? 1 : -1);
                        Response.Cookies.Add(userInfo);

                        int SPYeuThich = DAO.SanPhamModels.LaySanPhamYeuThich(KH.ID).Count();
                        // The success response is the customer's HoTen and the count of
                        // LaySanPhamYeuThich results, separated by a comma.
                        Response.Write(KH.HoTen + "," + SPYeuThich);

                    }
                }
                catch
                {
                    // Writes the text False.
                    Response.Write(false);
                }
            }

            if (Request.QueryString["CheckLogin"] != null)
            {
                if (Session["User"] != null)
                {
                    Response.Write(true);
                }
                else
                {
                    Response.Write(false);
                }
            }

            //Thêm yêu thích
            if (Request.QueryString["ThemYeuThich"] != null)
            {
                long IDSP = long.Parse(Request.QueryString["IDSP"]);
            }

            //dang xuat
            if (Request.QueryString["DangXuat"] != null)
            {
                try
                {

                    Session.Remove("User");
                    Response.Write(true);
                }
                catch
                {
                    Response.Write(false);
                }
            }
        }
    }
}
