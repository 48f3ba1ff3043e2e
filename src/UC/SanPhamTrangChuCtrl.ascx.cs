/*
 * Builds the home page's per-category product carousels on first load. Page_Load takes up to
 * twelve products for each category from LayLoaiSanPhamTrangChu, skipping products already
 * collected. GenerateSPTieuBieu then writes one boxed carousel per category, four cards per slide,
 * into content as one HTML string. Cards are placed by comparing IDLoaiSanPham with the category
 * ID, so a collected product whose own category is not in ltLoaiSP is not shown.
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
    public class SanPhamTrangChuCtrl : System.Web.UI.UserControl
    {
        /// <summary>
        /// Filled only on first load; stays null on postbacks.
        /// </summary>
        public List<SAN_PHAM> ltSanPham;
        public List<LOAI_SAN_PHAM> ltLoaiSP;
        protected HtmlGenericControl content;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                ltSanPham = new List<SAN_PHAM>();
                ltLoaiSP = DraleLio.DAO.LoaiSanPhamModels.LayLoaiSanPhamTrangChu();

                foreach (LOAI_SAN_PHAM o in ltLoaiSP)
                {
                    // Take(12) caps each category's share before the duplicate check. A category
                    // therefore adds at most twelve products, or fewer when earlier categories
                    // already took some of them.
                    List<SAN_PHAM> ltSPDB = SanPhamModels.LaySanPhamTheoLoai(o.ID, new List<SAN_PHAM>()).Take(12).ToList();
                    // Any scans the collected list for each product, so the first copy of each ID
                    // is kept.
                    foreach (SAN_PHAM s in ltSPDB)
                        if (!ltSanPham.Any(a => a.ID == s.ID)) ltSanPham.Add(s);
                }
                content.InnerHtml = GenerateSPTieuBieu(ltSanPham, ltLoaiSP);
            }
        }
        private string GenerateSPTieuBieu(List<SAN_PHAM> ltSanPham, List<LOAI_SAN_PHAM> ltLoaiSP)
        {
            StringBuilder s = new StringBuilder();

            for (int j = 0; j < ltLoaiSP.Count; j++)
            {
                // The test uses the category's own SAN_PHAM collection, not ltSanPham, to decide
                // whether the category gets a box.
                if (ltLoaiSP[j].SAN_PHAM.Count() > 0)
                {
                    s.Append("<div class='row clearfix f-space30'></div>");
                    s.Append("<div class='container'>");
                    s.Append("<div class='row'>");
                    s.Append("<div class='col-lg-12 col-md-12 col-sm-12 col-xs-12 main-column box-block'>");
                     s.Append("<div class='box-heading'><span>" + HttpUtility.HtmlEncode(ltLoaiSP[j].TenLoai) + "</span></div>");
                     s.Append("<div class='box-content'>");
                     // The index j gives each carousel its own id, such as productc0 and
                     // productc1, which its prev and next links below target.
                     s.Append("<div class='box-products slide' id='productc" + j + "'>");
                    s.Append("<div class='carousel-controls'>");
                    s.Append("<a class='carousel-control left' data-slide='prev' href='#productc" + j + "'><i class='fa fa-angle-left fa-fw'></i></a>");
                    s.Append("<a class='carousel-control right' data-slide='next' href='#productc" + j + "'><i class='fa fa-angle-right fa-fw'></i></a>");
                    s.Append("</div>");
                     s.Append("<div class='carousel-inner'>");


                    int sum = 0;
                    bool first = true;
                    // Scans every collected product for each category, keeping collection order.
                    for (int i = 0; i < ltSanPham.Count(); i++)
                    {
                        if (ltSanPham[i].IDLoaiSanPham == ltLoaiSP[j].ID)
                        {
                            // first opens the category's active slide. Later, sum == 0 means the
                            // previous slide closed at four cards. For example, 10 matching
                            // products give slides of 4, 4 and 2.
                            if (first)
                            {

                                s.Append("<div class='item active'>");
                                s.Append("<div class='row box-product'>");
                                first = false;
                            }
                            else if (sum == 0)
                            {
                                s.Append("<div class='item'>");
                                s.Append("<div class='row box-product'>");
                            }
                            sum++;
                            s.Append("<div class='col-lg-3 col-md-3 col-sm-6 col-xs-12'>");
                               s.Append("<div class='product-block'><div class='image'>");
                            // The SALE label shows while the current time is within
                            // NgayBatDau..NgayKetThuc inclusive, the same test the prices use
                            // below.
                            if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                            {
                                s.Append("<div class='product-label product-sale'><span>SALE</span></div>");
                            }
                                 s.Append("<a class='img' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>");
                                     // Uses the product's first image; First throws when it has
                                     // none.
                                     s.Append("<img alt='product info' src='images/products/" + ltSanPham[i].HINH_SAN_PHAM.First().Hinh + "' title='product title'/></a></div>");
                                 s.Append("<div class='product-meta'>");
                                 s.Append("<div class='name'><a href='Products.aspx'>" + HttpUtility.HtmlEncode(ltSanPham[i].TenSanPham) + "</a></div>");

                            if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                            {
                                // Discounted price is DonGia minus DonGia*GiamGia/100. For
                                // example, 500000 at 10 shows "450,000" with invariant comma
                                // grouping.
                                s.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia - ((ltSanPham[i].DonGia * ltSanPham[i].GiamGia) / 100)) + "<span class='sym'>đ</span></span></div>");
                            }
                            else
                            {
                                s.Append("<div class='big-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span></div>");
                            }
                            s.Append("<div class='big-btns'>");
                            s.Append("<a class='btn btn-default btn-view pull-left' href='ChiTietSP.aspx?ID=" + ltSanPham[i].ID + "'>Xem</a> <button class='btn btn-default btn-addtocart pull-right' onclick='ThemVaoGioHang(" + ltSanPham[i].ID + ")'>Thêm</button>");

                            s.Append("</div>");

                                if (ltSanPham[i].NgayBatDau <= DateTime.Now && ltSanPham[i].NgayKetThuc >= DateTime.Now)
                                {
                                    s.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia - ((ltSanPham[i].DonGia * ltSanPham[i].GiamGia) / 100)) + "<span class='sym'>đ</span></span> " +
                                        "<span class='price-old'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span> </div>");

                                }
                                else
                                {
                                    s.Append("<div class='small-price'><span class='price-new'>" + String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", ltSanPham[i].DonGia) + "<span class='sym'>đ</span></span></div>");

                                }
                           
                                s.Append(Utils.GenerateRation(ltSanPham[i].DANH_GIA.ToList()));
                                s.Append("<div class='small-btns'>");
                                s.Append("<button class='btn btn-default btn-compare pull-left' data-toggle='tooltip' title='Add to Compare' onclick='Compare(" + ltSanPham[i].ID + ")'> <i class='fa fa-retweet fa-fw'></i> </button>");
                                s.Append("<button class='btn btn-default btn-wishlist pull-left' data-toggle='tooltip' title='Add to Wishlist' onclick='ThemVaoYeuThich(" + ltSanPham[i].ID + ")'> <i class='fa fa-heart fa-fw'></i> </button>");
                                s.Append("<button class='btn btn-default btn-addtocart pull-left' data-toggle='tooltip' title='Add to Cart' onclick='ThemVaoGioHang(" + ltSanPham[i].ID + ")'><i class='fa fa-shopping-cart fa-fw'></i></button>");
                                s.Append("</div>");

                            s.Append("</div>");
                            s.Append("<div class='meta-back'></div>");
                            s.Append("</div>");
                            s.Append("</div>");
                            // A full slide of four closes its row and item divs and resets sum.
                            if (sum == 4)
                            {
                                s.Append("</div>");
                                s.Append("</div>"); 
                                sum = 0;
                            }

                        }
                    }
                    // Closes a partly filled last slide. When the count is a multiple of four, the
                    // slide was already closed inside the loop and sum is 0.
                    if (sum > 0)
                    {
                        s.Append("</div>");
                        s.Append("</div>");
                    }
                    // These six closes end carousel-inner, box-products, box-content, the column,
                    // the row and the container, matching the six opened at the start of the
                    // category block.
                    s.Append("</div>"); 
                    s.Append("</div>");  
                    s.Append("</div>");
                    s.Append("</div>");
                s.Append("</div>");
                      
                    s.Append("</div>");
                }
            }

            return s.ToString();




        }
    }
}
