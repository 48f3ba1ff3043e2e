/*
 * Shows the session cart as HTML rows once and then empties it. On load, the account-signup block
 * is made visible only when no user is in session. In PreRender, GenerateCartHtml turns the Cart
 * dictionary into product rows. It reads each product's first image from the database and computes
 * the discounted unit prices and line totals. The session cart is then replaced by an empty
 * dictionary, so the next request renders no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.UC;

namespace DraleLio
{
    public class LandingPage : System.Web.UI.Page
    {
        protected HtmlGenericControl lblThongBao;
        protected HtmlGenericControl DonHang;
        protected HtmlGenericControl DangKyTaiKhoan;
        protected SummaryGioHangCtrl SummaryGioHangCtrl1;
        protected SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected DangKyNhanTinCtrl DangKyNhanTinCtrl1;
        protected void Page_PreRender(object sender, EventArgs e)
        {
            // The as-cast yields null when the key is missing or holds another type, and
            // GenerateCartHtml returns an empty string for null.
            Dictionary<long, SAN_PHAM> Cart = Session["Cart"] as Dictionary<long, SAN_PHAM>;
            DonHang.InnerHtml = GenerateCartHtml(Cart);
            // Reset only after the HTML is built from the old dictionary, so this request shows
            // the items and later ones start from an empty cart.
            Session["Cart"] = new Dictionary<long, SAN_PHAM>();
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // When a user is present, no style is added and the block keeps the display its markup
            // gives it.
            if (Session["User"] == null)
                this.DangKyTaiKhoan.Style.Add("display", "block");

        }
        /// <summary>
        /// Builds one row per cart entry, keyed by product ID, with an image, a name, a price, a
        /// disabled quantity box and a line total.
        /// </summary>
        private string GenerateCartHtml(Dictionary<long, SAN_PHAM> Cart)
        {
            if (Cart == null)
                return string.Empty;
            var sb = new StringBuilder();
            var ent = new IxlaTroEntities();
            long? sum = 0;
            foreach (var item in Cart)
            {
                sb.Append("<div class='row'>");
                sb.Append("<div class='product'>");
                //Hinh Anh
                sb.Append("<div class='col-md-2 col-sm-3 hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                // First() throws InvalidOperationException when the product has no image row; when
                // there are several, the first one the query returns is used.
                sb.Append("<div class='image'> <a class='img' href='ChiTietSP.aspx?ID=" + item.Key + "'><img alt='product info' src='images/products/"+ent.HINH_SAN_PHAM.Where(s => s.IDSanPham == item.Key).First().Hinh + "' title='product title'></a> </div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                //Ten San Pham + gia tien
                sb.Append("<div class='col-md-5 col-sm-7 col-xs-9 p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-meta'>");
                // The product name is HTML-encoded before it goes into the link; the key is a long
                // and is written as is.
                sb.Append("<div class='name'><h3><a href='ChiTietSP.aspx?ID=" + item.Key + "'>" + HttpUtility.HtmlEncode(item.Value.TenSanPham) + "</a></h3></div>");
                // A discount applies only while the current time lies between NgayBatDau and
                // NgayKetThuc, inclusive at both ends; otherwise the full DonGia is shown.
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    // GiamGia is treated as a percent with integer division: DonGia 150000 and
                    // GiamGia 15 give 2250000 / 100 = 22500 off, so the new price is 127500.
                    long? t = item.Value.DonGia * item.Value.GiamGia;
                    t = t / 100;
                    long? x = item.Value.DonGia - t;
                    // Format 0,0 with the invariant culture groups thousands with commas, so
                    // 127500 becomes 127,500; values below 10 get a leading zero, as 05.
                    var price = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", x);
                    sb.Append("<div class='price'><span class='price-new'>"+price+"<span class='sym'>đ</span></span>");
                    sb.Append(" <span class='price-old'>"+item.Value.DonGia + "<span class='sym'>đ</span></span> </div>");
                }
                else
                {
                    var price = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", item.Value.DonGia);
                    sb.Append("<div class='price'><span class='price-new'>"+price+"<span class='sym'>đ</span></span></div>");
                }
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                //Số lượng
                sb.Append("<div class='col-md-2 hidden-sm hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                sb.Append("<div class='qtyinput'>");
                sb.Append("<div class='quantity-inp'>");
                // The input is disabled, so quantities are displayed but not edited here; id and
                // data-id both carry the product ID.
                sb.Append("<input disabled='disabled' type='text' id='" + item.Key + "' data-id='" + item.Key + "' class='quantity-input' name='p_quantity' value='" + item.Value.SoLuong + "'>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                //Tong tien
                sb.Append("<div class='col-md-3 hidden-sm hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                // Repeats the same date test and discount formula so the line total uses the
                // discounted unit price: 127500 times SoLuong 2 gives 255000.
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    long? t = item.Value.DonGia * item.Value.GiamGia;
                    t = t / 100;
                    t = item.Value.DonGia - t;
                    var price1 = t * item.Value.SoLuong;
                    sum = sum + price1;
                    var price = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}",price1);
                    // The span id is p followed by the product ID, which gives each line total a
                    // per-product id.
                    sb.Append("<div class='price'> <span id='p" + item.Key + "' class='t-price'>" + price + "</span><span class='sym t-price'>đ</span></div>");
                }
                else
                {
                    var price = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", (item.Value.DonGia * item.Value.SoLuong));
                    sum = sum + item.Value.DonGia * item.Value.SoLuong;
                    sb.Append("<div class='price'> <span id='p" + item.Key + "' class='t-price'>" + price + "</span><span class='sym t-price'>đ</span> </div>");
                }
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");

                sb.Append("</div>");

                // A spacer row follows every product row.
                sb.Append("<div class='row clearfix f-space10'></div>");
            }
            return sb.ToString();
        }
    }

}
