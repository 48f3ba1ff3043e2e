/*
 * Sets a product's discount and promotion period from the query values ID, from, to and discount.
 * It stamps NgaySua, saves through SanPhamModels.UpdatePromotion, and returns to the product list
 * with the outcome in Session["Info"].
 */
using System;
using System.Globalization;
using System.Web.UI;
using DraleLio.DAO;

namespace DraleLio.Admin.Product
{
    public class UpdatePromotion : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                string id = Request.QueryString["ID"] != null ? Request.QueryString["ID"] : string.Empty;
                // A missing from, to or discount becomes an empty string, and the parsing below
                // throws on it.
                string from = Request.QueryString["from"] != null ? Request.QueryString["from"] : string.Empty;
                string to = Request.QueryString["to"] != null ? Request.QueryString["to"] : string.Empty;
                string discount = Request.QueryString["discount"] != null ? Request.QueryString["discount"] : string.Empty;
                if (id == string.Empty)
                {
                    // The redirect ends the request, so a missing ID never reaches the lookup.
                    Response.Redirect("~/Admin/Product/Index.aspx");
                }
                var entity = SanPhamModels.GetByID(int.Parse(id));
                entity.NgaySua = DateTime.Now;
                // Both dates must match day/month/four-digit year exactly, with two-digit day and
                // month; the fixed en-US culture keeps parsing independent of the server's
                // culture.
                entity.NgayBatDau = DateTime.ParseExact(from,"dd/MM/yyyy",new CultureInfo("en-US"));
                entity.NgayKetThuc = DateTime.ParseExact(to,"dd/MM/yyyy",new CultureInfo("en-US"));
                // The discount is a whole percentage; a value of 15 is shown as 15% in the product
                // list.
                entity.GiamGia = int.Parse(discount);
                bool result = SanPhamModels.UpdatePromotion(entity);
                if (result)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật khuyến mãi thành công !!!</div>";
                }
                else
                {
                    Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
                Response.Redirect("~/Admin/Product/Index.aspx");
            }
        }
    }
}
