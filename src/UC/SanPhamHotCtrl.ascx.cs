/*
 * Renders the "HOT" carousel of best-selling products on first load as one HTML string placed in
 * Content. Products are grouped three per slide, the first slide is marked active, and a slide
 * closes after its third product or after the last one. Each card shows the first image, name,
 * price and rating markup from Utils.GenerateRation. Its buttons call ThemVaoGioHang, Compare and
 * ThemVaoYeuThich with the product ID. A null list gives an empty carousel shell.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;

namespace DraleLio.UC
{
    public partial class SanPhamHotCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                List<SAN_PHAM> ltSanPham = DAO.SanPhamModels.LaySanPhamMuaNhieu();
                Content.InnerHtml = GenerateSPTieuBieu(ltSanPham);
            }
        }
        private string GenerateSPTieuBieu(List<SAN_PHAM> ltSanPham)
        {
            StringBuilder sb = new StringBuilder();
            int count = 0;
            sb.Append("<div class='box-content'>");
            sb.Append("<div class='box-products slide' id='productc1'>");
            // Both prev and next links target the id productc1 set on the line above.
            sb.Append("<div class='carousel-controls'><a class='carousel-control left' data-slide='prev' href='#productc1'><i class='fa fa-angle-left fa-fw'></i></a><a class='carousel-control right' data-slide='next' href='#productc1'><i class='fa fa-angle-right fa-fw'></i></a></div>");
            sb.Append("<div class='carousel-inner'>");
            if (ltSanPham != null)
            {
                for (int i = 0; i < ltSanPham.Count(); i++)
                {
                    // i == 0 opens the active slide. Later, count == 0 means the previous slide
                    // was closed, so a new one opens. For example, 7 products give slides of 3, 3
                    // and 1.
                    if (i == 0)
                    {
                        sb.Append("<div class='item active'>");
                        sb.Append("<div class='row box-product'>");
                    }
                    else if (count == 0)
                    {
                        sb.Append("<div class='item'>");
                        sb.Append("<div class='row box-product'>");
                    }
                    count++;
                    sb.Append("<div class='col-lg-4 col-md-4 col-sm-4 col-xs-12'>");
                    sb.Append("<div class='product-block'>");
                    sb.Append("<div class='image'>");
                    sb.Append("<div class='product-label product-hot'><span>HOT</span></div>");
                    sb.Append("<a class='img' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID+ "'>");
                    // Takes the first HINH_SAN_PHAM entry, so each product needs at least one
                    // image; First throws on an empty collection.
                    sb.Append("<img alt='product info' src='images/products/"+HttpUtility.HtmlAttributeEncode(ltSanPham[i].HINH_SAN_PHAM.First().Hinh)+"' title='product title'> ");//Đưa hình vô
                    sb.Append("</a>");
                    sb.Append("</div>");
                    sb.Append("<div class='product-meta'>");
                    sb.Append("<div class='name'><a href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>" + HttpUtility.HtmlEncode(ltSanPham[i].TenSanPham) + "</a></div>");
                    //đưa tên vô
                    if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                    {
                        // The sale price is DonGia minus DonGia*GiamGia/100, with GiamGia as a
                        // percent. For example, 200000 at 15 gives 170000, shown as "170,000"
                        // because {0:0,0} with invariant culture groups thousands with commas.
                        sb.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}",ltSanPham[i].DonGia-((ltSanPham[i].DonGia*ltSanPham[i].GiamGia)/100))+"<span class='sym'>đ</span></span></div>");
                        //đưa giá tiền vô
                    }
                    else
                    {
                        sb.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span></div>");
                    }
                    sb.Append("<div class='big-btns'> <a class='btn btn-default btn-view pull-left' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>Xem</a> <button class='btn btn-default btn-addtocart pull-right' onclick='ThemVaoGioHang(" + ltSanPham[i].ID + ")'>Thêm</button> </div>");
                    // Repeats the date test for the small price block, which also shows the old
                    // price next to the new one during a sale.
                    if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                    {
                        sb.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}",ltSanPham[i].DonGia-((ltSanPham[i].DonGia*ltSanPham[i].GiamGia)/100))+"<span class='sym'>đ</span></span> <span class='price-old'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span> </div>");
                    }
                    else
                    {
                        sb.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span></div>");
                    }
                    // The rating markup is built from the product's DANH_GIA list.
                    sb.Append(DAO.Utils.GenerateRation(ltSanPham[i].DANH_GIA.ToList()));
                    sb.Append("<div class='small-btns'>");//Them vào yêu thích : Add to wishlish
                    sb.Append("<button class='btn btn-default btn-compare pull-left' data-toggle='tooltip' title='Add to Compare' onclick='Compare("+ltSanPham[i].ID+")'> <i class='fa fa-retweet fa-fw'></i> </button>");
                    sb.Append("<button class='btn btn-default btn-wishlist pull-left' data-toggle='tooltip' title='Add to Wishlist' onclick='ThemVaoYeuThich("+ltSanPham[i].ID+")'> <i class='fa fa-heart fa-fw'></i> </button>");
                    sb.Append("<button class='btn btn-default btn-addtocart pull-left' data-toggle='tooltip' title='Add to Cart' onclick='ThemVaoGioHang("+ltSanPham[i].ID+")'> <i class='fa fa-shopping-cart fa-fw'></i> </button>");
                    sb.Append("</div>");
                    sb.Append("</div>");
                    sb.Append("<div class='meta-back'></div>");
                    sb.Append("</div>");
                    sb.Append("</div>");

                    // Closes the row and item divs after every third card or after the last
                    // product and resets count, so the next card opens a new slide.
                    if (count == 3 || i == ltSanPham.Count() - 1)
                    {
                        sb.Append("</div>");
                        sb.Append("</div>");
                        count = 0;
                    }
                }
            }
            // These three close carousel-inner, box-products and box-content, opened at the top.
            sb.Append("</div>");
            sb.Append("</div>");
            sb.Append("</div>");
            return sb.ToString();
        }
    }
}
