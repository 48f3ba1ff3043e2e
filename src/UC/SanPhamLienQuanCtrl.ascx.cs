/*
 * Renders a carousel of related products into the content element on a first, non-postback
 * request. Page_Load reads the ID query value, asks SanPhamModels for the related products and
 * passes the list to GenerateSPTieuBieu, which builds all the HTML as one string. Products are
 * grouped four to a slide, the first slide is marked active, and each card shows an image, name,
 * price, action buttons and rating markup.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;

namespace DraleLio.UC
{
    public partial class SanPhamLienQuanCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The markup is built only on the initial request, not on postbacks.
            if (!IsPostBack)
            {
                if (Request.QueryString["ID"] != null)
                {
                    // long.Parse throws if ID is present but is not a whole number within long's
                    // range.
                    long IDSanPham = long.Parse(Request.QueryString["ID"].ToString());
                    List<SAN_PHAM> ltSanPham = SanPhamModels.LaySanPhamLienQuan(IDSanPham);
                    content.InnerHtml = GenerateSPTieuBieu(ltSanPham);
                }
            }
        }
        private string GenerateSPTieuBieu(List<SAN_PHAM> ltSanPham)
        {
            StringBuilder sb = new StringBuilder();
            // count is the number of products in the currently open slide, from 0 to 4; an empty
            // list leaves it at 0 and returns an empty string.
            int count = 0;
            for (int i = 0; i < ltSanPham.Count(); i++)
            {
                // At i == 0 count is also 0, so this test must come first to give the opening
                // slide the active class. With six products, i 0 opens the active slide, i 3
                // closes it at count 4, i 4 opens the next slide, and the loop ends with count 2.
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
                sb.Append("<div class='col-lg-3 col-md-3 col-sm-6 col-xs-12'>");
                sb.Append("<div class='product-block'><div class='image'>");
                // A product is on sale when now lies inclusively between NgayBatDau and
                // NgayKetThuc; the same test picks the price markup below.
                if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                {
                    sb.Append("<div class='product-label product-sale'><span>SALE</span></div>");
                }
                sb.Append("<a class='img' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>");
                // First() throws InvalidOperationException when the product has no images; the
                // file name is attribute-encoded.
                sb.Append("<img alt='product info' src='images/products/"+HttpUtility.HtmlAttributeEncode(ltSanPham[i].HINH_SAN_PHAM.First().Hinh)+"' title='product title'/></a></div>");
                sb.Append("<div class='product-meta'>");
                sb.Append("<div class='name'><a href='Products.aspx'>" + HttpUtility.HtmlEncode(ltSanPham[i].TenSanPham) + "</a></div>");
                if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                {
                    // The sale price subtracts GiamGia percent of DonGia: 200000 with GiamGia 15
                    // gives 200000 - 30000 = 170000, shown as 170,000 because the invariant
                    // culture groups with commas.
                    sb.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia - ((ltSanPham[i].DonGia * ltSanPham[i].GiamGia) / 100))+ "<span class='sym'>đ</span></span> <span class='price-old'><span class='sym'></span></span> </div>");
                }
                else
                {
                    sb.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span> <span class='price-old'><span class='sym'></span></span> </div>");
                }
                sb.Append("<div class='big-btns'>");
                sb.Append("<a class='btn btn-default btn-view pull-left' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>Xem</a> <button class='btn btn-default btn-addtocart pull-right'  onclick='ThemVaoGioHang(" + ltSanPham[i].ID + ")'>Thêm</button>");
                sb.Append("</div>");
                if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                {
                    // The small layout shows the discounted price as new and the full DonGia as
                    // old.
                    sb.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia - ((ltSanPham[i].DonGia * ltSanPham[i].GiamGia) / 100))+ "<span class='sym'>đ</span></span> <span class='price-old'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) +"<span class='sym'></span></span> </div>");
                }
                else
                {
                    sb.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span>  </div>");
                }
                // Appends rating markup that Utils builds from the product's DANH_GIA entries.
                sb.Append(Utils.GenerateRation(ltSanPham[i].DANH_GIA.ToList()));
                sb.Append("<div class='small-btns'>");
                sb.Append("<button class='btn btn-default btn-compare pull-left' data-toggle='tooltip' title='Add to Compare' onclick='Compare("+ltSanPham[i].ID+")'> <i class='fa fa-retweet fa-fw'></i> </button>");
                sb.Append("<button class='btn btn-default btn-wishlist pull-left' data-toggle='tooltip' title='Add to Wishlist' onclick='ThemVaoYeuThich("+ltSanPham[i].ID+")'> <i class='fa fa-heart fa-fw'></i> </button>");
                sb.Append("<button class='btn btn-default btn-addtocart pull-left' onclick='AddToCart("+ltSanPham[i].ID+")' data-toggle='tooltip' title='Add to Cart'><i class='fa fa-shopping-cart fa-fw'></i></button>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='meta-back'></div>");
                sb.Append("</div>");
                sb.Append("</div>");
                // A slide closes when it holds four items; a last, shorter slide is closed below.
                if (count == 4)
                {
                    sb.Append("</div>");
                    sb.Append("</div>");
                    count = 0;
                }
            }
            // Closes a last slide holding one to three products; when the total is a multiple of
            // four, the loop has already closed every slide.
            if (count > 0)
            {
                sb.Append("</div>");
                sb.Append("</div>");
            }
            return sb.ToString();
        }
    }
}
