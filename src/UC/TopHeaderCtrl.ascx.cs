/*
 * Header control that, on first load, shows either the signed-in customer's name and wishlist
 * count or the default sign-in and sign-up items. A customer counts as signed in when a KHACH_HANG
 * is stored in Session["User"]. In that case, inline display styles marked !important hide the
 * login and register items and show the name item. UserName and PassWord return the cookie of that
 * name, or an empty string when it is absent.
 */
using DraleLio.DAO;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DraleLio.UC
{
    public class TopHeaderCtrl : System.Web.UI.UserControl
    {
        protected HtmlGenericControl soluongYT;
        protected HtmlGenericControl liDangNhap;
        protected HtmlGenericControl liTenNhap;
        protected HtmlGenericControl Ten;
        protected HtmlGenericControl lidangky;
        public string UserName
        {
            get
            {
                if (Utils.ReadCookie("UserName") != null)
                {
                    return Utils.ReadCookie("UserName");
                }
                return "";
            }

        }
        public string PassWord
        {
            get
            {
                if (Utils.ReadCookie("PassWord") != null)
                {
                    return Utils.ReadCookie("PassWord");
                }
                return "";
            }

        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                if (Session["User"] != null)
                {
                    KHACH_HANG l = Session["User"] as KHACH_HANG;

                    Ten.InnerHtml = l.HoTen;

                    // A null result from LaySanPhamYeuThich shows 0, the same as for a signed-out
                    // visitor.
                    var ll = SanPhamModels.LaySanPhamYeuThich(l.ID);
                    if (ll != null)
                        soluongYT.InnerHtml = ll.Count().ToString();
                    else
                        soluongYT.InnerHtml = "0";

                    // !important lets these inline values win over stylesheet rules for the same
                    // elements.
                    liDangNhap.Attributes.CssStyle.Add("display", "none !important");
                    liTenNhap.Attributes.CssStyle.Add("display", "block !important");
                    lidangky.Attributes.CssStyle.Add("display", "none !important");
                    Ten.InnerHtml = l.HoTen;
                }
                else
                {                    
                    // Signed-out visitors keep the markup's default visibility; only the wishlist
                    // count is set.
                    soluongYT.InnerHtml = "0";
                }
            }

           
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Response.Write("asdf");
        }

    }
}
