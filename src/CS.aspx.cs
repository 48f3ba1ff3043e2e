/*
 * Answers client-side calls. Three static web methods pass a rating, a login check and a
 * newsletter signup to the model classes. Page_Load reads query-string keys to change the session
 * cart or the wish list, then writes a plain-text reply. The cart lives in Session["Cart"] as a
 * dictionary from product ID to SAN_PHAM, where SoLuong holds the cart quantity, and it must
 * already exist there. The three query checks are independent, so a request with several keys gets
 * their replies joined together.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public class CS : System.Web.UI.Page
    {
        [WebMethod]
        public static bool LaySanPhamTheoLoai(string Ten, string Email, string NoiDung, string Sao, string IDSP)
        {
            // Passes the five values unchanged to SanPhamModels.DanhGia and returns its result.
            return SanPhamModels.DanhGia( Ten,  Email,  NoiDung,  Sao,  IDSP);
        }

        [WebMethod]
        public static string DangNhap(string User, string Password)
        {
            // The password is hashed with Utils.ConvertMD5 before the lookup, the same hashing the
            // registration page stores. Returns the customer's HoTen on a match and the string
            // "false" otherwise.
            KHACH_HANG user = KhachHangModels.DangNhap(User, Utils.ConvertMD5(Password));
            if (user != null)
                return user.HoTen;
            else return "false";
        }
        [WebMethod]
        public static bool DangKyEmail(string Email)
        {
            // TrangThai 1 is the status DangKyNhanMailModels.GetAll filters on, so the new entry
            // is listed at once.
            DANG_KY_NHAN_MAIL obj = new DANG_KY_NHAN_MAIL { Email = Email, TrangThai = 1 };
            bool kq = Utils.DangKyMailNhanTin(obj);
            return kq;
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] != null)
            {
                using (IxlaTroEntities db = new IxlaTroEntities())
                {
                    //Adding product to cart
                    try
                    {
                        var ID = int.Parse(Request.QueryString["ID"]);
                        // SL is required: a missing or non-numeric ID or SL makes int.Parse throw,
                        // and the catch replies False. SL 0 means add one.
                        int soluong = int.Parse(Request.QueryString["SL"]);
                        // When the session holds no cart, dsCart is null, ContainsKey throws and
                        // the reply is False.
                        Dictionary<long, SAN_PHAM> dsCart = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                        long length = 0;

                        if (dsCart.ContainsKey(ID)) //Existed
                        {
                            // The stored object is changed in place, so the session cart updates
                            // without being reassigned. With SoLuong 2, SL 3 gives 5 and SL 0
                            // gives 3.
                            var item = dsCart[ID];
                            if (soluong == 0)
                                item.SoLuong++;
                            else item.SoLuong = item.SoLuong + soluong;
                        }
                        else
                        {
                            // Single throws when no product has this ID, which ends in the False
                            // reply. The entity's SoLuong is overwritten to carry the cart
                            // quantity.
                            var item = db.SAN_PHAM.Single(hh => hh.ID == ID);
                            if (soluong == 0)
                                item.SoLuong = 1;
                            else item.SoLuong = soluong;
                            dsCart.Add(ID, item);
                        }
                        // The reply is cart info, total and distinct product count joined by
                        // semicolons. The invariant "0,0" format renders 1500000 as 1,500,000.
                        Response.Write(
                            SanPhamModels.GenerateCartInfo(dsCart) + ";" +
                            string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", SanPhamModels.TongThanhTienGioHang(dsCart)) + ";" + dsCart.Count());
                    }
                    catch
                    {
                        Response.Write(false);
                    }

                }
            }
            if (Request.QueryString["RemoveCart"] != null)
            {

                try
                {
                    var ID = long.Parse(Request.QueryString["RemoveCart"].ToString());
                    Dictionary<long, SAN_PHAM> dsCart = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                    if (dsCart.ContainsKey(ID))
                    {
                        var item = dsCart[ID];
                        // Each call removes one unit: SoLuong 3 becomes 2, while 1 drops the
                        // product. An ID that is not in the cart writes nothing.
                        if (item.SoLuong > 1)
                        {
                            item.SoLuong = item.SoLuong - 1;
                        }
                        else
                        {
                            dsCart.Remove(ID);
                        }
                        Response.Write(
                            SanPhamModels.GenerateCartInfo(dsCart) + ";" +
                            string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", SanPhamModels.TongThanhTienGioHang(dsCart)) + ";" + dsCart.Count());
                    }
                }
                catch
                {
                    Response.Write(false);
                }
            }
            if (Request.QueryString["InsertWish"] != null)
            {
                // Only IDSP is read; InsertWish just has to be present. Replies False without a
                // logged-in Session["User"], "Exist" when that customer and product pair is
                // already stored, otherwise True or False from the save.
                if (Request.QueryString["IDSP"] != null)
                {
                    var kh = Session["User"] as KHACH_HANG;
                    if (kh == null)
                    {
                        Response.Write(false);
                        return;
                    }
                    long ID=long.Parse(Request.QueryString["IDSP"]);
                    IxlaTroEntities db = new IxlaTroEntities();
                    var wish = db.SAN_PHAM_YEU_THICH.Where(w => w.IDSanPham == ID && w.IDKH == kh.ID);
                    if (wish.Count() == 0)
                    {
                        try
                        {
                            SAN_PHAM_YEU_THICH obj = new SAN_PHAM_YEU_THICH();
                            obj.IDKH = kh.ID;
                            obj.IDSanPham = ID;
                            db.SAN_PHAM_YEU_THICH.Add(obj);
                            db.SaveChanges();
                            Response.Write(true);
                        }
                        catch
                        {
                            Response.Write(false);
                        }
                    
                    }
                    else
                    {
                        Response.Write("Exist");
                    }

                }
            }
        }
    }
}
