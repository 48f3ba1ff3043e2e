/*
 * Builds the HTML body of a product newsletter on request from client script. ProductSendMail
 * takes a comma-separated list of product IDs, looks each one up with its first image, and lays
 * them out four to a row in a fixed-width table. Notice rows and a footer bar follow the products.
 * Image and footer links are absolute, built on a fixed site root, because the mail is read
 * outside the site. An empty ID list, or any failure along the way, yields null instead of markup.
 */
using DraleLio.DAO;
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Runtime.Serialization.Json;
using System.Web.Hosting;

namespace DraleLio.Admin.Ajax
{
    public partial class EmailMarketing : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        [WebMethod]
        public static string ProductSendMail(string listIDProduct)
        {
            try
            {
                // A null argument also passes this test and then fails on TrimEnd, which the catch
                // turns into null, so empty and null input both return null.
                if (listIDProduct != "")
                {
                    // TrimEnd drops a trailing comma before splitting, so "3,7,12," gives three
                    // IDs. An empty piece, as from "3,,7", fails long.Parse and ends in the catch.
                    string[] idProduct = listIDProduct.TrimEnd(',').Split(',');
                    var builder = new StringBuilder();
                    //Header
                    builder.Append("<table style=\"width:600px\" cellspacing=\"0\" cellpadding=\"0\" align=\"center\">");
                    // stt counts products from 1 and decides where table rows open and close.
                    int stt = 1, countProduct = idProduct.Count();
                    string link = "http://shop.example/";
                    foreach (var i in idProduct)
                    {
                        var product = DAO.SanPhamModels.GetByID(long.Parse(i));
                        var productImage = DAO.HinhSanPhamModels.GetTop1ByIDProduct(product.ID); 
                        // Rows open on products 1, 5, 9 and so on.
                        if (stt % 4 == 1)
                        {
                            builder.Append("<tr>");
                        }
                        builder.Append("<td style=\"border-bottom:2px solid #f26f21;padding-bottom:25px\">");
                        builder.Append("<img src=\"" + link + "images/products/" + productImage.Hinh + "\" style=\"width:140px;height:140px\" />");
                        builder.Append("<br />");
                        // The product name is HTML-encoded because it comes from stored data and
                        // lands in raw markup.
                        builder.Append("<span style=\"font-size: 16px;line-height: 18px;text-decoration: none;font-family:Helvetica,Calibri,Arial,sans-serif\">" + HttpUtility.HtmlEncode(product.TenSanPham) + "</span><br />");
                        // The ###,### custom format groups thousands using the current culture,
                        // e.g. 1250000 gives 1,250,000. A price of 0 prints as an empty string
                        // before the đ.
                        builder.Append("<span style=\"color:#f26f21;font-size:15px\">" + product.DonGia.ToString("###,###") + "đ</span>");
                        builder.Append("</td>");
                        // A row closes after every fourth product or after the last one. With 6
                        // products, rows open at 1 and 5 and close at 4 and 6.
                        if (stt % 4 == 0 || stt == countProduct)
                        {
                            builder.Append("</tr>");
                        }
                        stt++;
                    }
                    // The notice rows span four columns to match the width of the product grid.
                    builder.Append("<tr>");
                    builder.Append("<td colspan=\"4\">");
                    builder.Append("<span style=\"font-size: 13px; line-height: 22px; color: #333333\">");
                    builder.Append("Quý khách lưu ý: giá bán của sản phẩm và tình trạng còn hàng có thể bị thay đổi bất cứ lúc nào mà không báo trước.<br>");
                    builder.Append("</span>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                    builder.Append("<tr>");
                    builder.Append("<td colspan=\"4\">");
                    builder.Append("<span style=\"font-size: 13px; line-height: 22px; color: #333333\">");
                    builder.Append("Bạn nhận được email này vì địa chỉ email của bạn nằm trong danh sách đăng kí gửi bản tin điện tử của chúng tôi.");
                    builder.Append("</span>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                    // The footer is split into two cells of two columns each.
                    builder.Append("<tr>");
                    builder.Append("<td colspan=\"2\" style=\"height:35px;background:#00aff0;text-align:center;\">");
                    builder.Append("<a href=\"" + link + "\" style=\"color:#EEE;font-weight:bold;text-decoration: none;\">XEM PHIÊN BẢN ONLINE</a>");
                    builder.Append("</td>");
                    builder.Append("<td colspan=\"2\" style=\"height:35px;background:#00aff0;text-align:center\">");
                    builder.Append("<a href=\"#\" style=\"color:#EEE;font-weight:bold;text-decoration: none;\">TỪ CHỐI NHẬN THƯ</a>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                    builder.Append("</table>");
                   return builder.ToString();
                }
                else
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Every exception is swallowed here, including a missing product or image and a
                // bad ID, so the caller sees only null.
                return null;
            }
        }
    }
}
