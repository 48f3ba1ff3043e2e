/*
 * Checks the shopper-facing catalogue and news pages and the JSON service of the running site,
 * reading page text, raw HTML and service bodies through a new Browser per test. Category pages
 * carry a script call for their products, so the tests check both that call and the service's JSON
 * for a category. The service's order operations are checked for access: anonymous requests are
 * refused, and a logged-in customer reaches their own order but not another.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>Catalogue, news and the JSON service, through the real host.</summary>
    [Collection("Site")]
    public class CatalogueTests
    {
        private readonly Site site;
        public CatalogueTests(Site site) { this.site = site; }

        [Fact]
        public void CategoryPageShowsRelatedCategoriesAndLoadsItsProductsFromTheService()
        {
            using (var browser = new Browser(site))
            {
                var page = browser.Get("SanPham.aspx?IDLoaiSP=4");
                Assert.Contains("Danh mục liên quan Điện thoại thông minh Điện thoại phổ thông", page.Text);
                // The page carries a call to load category 4's products instead of rendering a
                // product list.
                Assert.Contains("LaySanPhamTheoLoai(4)", page.Body);
                // The service walks the sub-categories: Máy tính (2) holds Laptop (6) and its children.
                var json = browser.Get("ixlaTroSer/ixlaTroServices.svc/LaySanPhamTheoLoai/2").Body;
                // Ids returns the IDs in the order they appear in the JSON, so the order 9, 4, 5,
                // 6 is asserted too.
                Assert.Equal(new[] { "9", "4", "5", "6" }, Ids(json, "\"ID\":(\\d+),\"IDLoaiSanPham\""));
                // Each product embeds its images; product 4's first image is sp4.png.
                Assert.Contains("\"HINH_SAN_PHAM\":[{\"Hinh\":\"sp4.png\"", json);
            }
        }

        [Fact]
        public void ProductPageShowsTheProductAndWithoutAnIdGoesToTheErrorPage()
        {
            using (var browser = new Browser(site))
            {
                var page = browser.Get("ChiTietSP.aspx?ID=1");
                Assert.Contains("Điện thoại Sao Mai S1", page.Text);
                // The sale price comes before the list price: 5,990,000 less 10% is 5,391,000.
                Assert.Contains("Giá: 5,391,000đ 5,990,000đ (-10%)", page.Text);
                Assert.Contains("images/products/sp1b.png", page.Body);
                Assert.Contains("Sản phẩm liên quan", page.Text);
                // Every div the related-products slides and the category menu open is closed.
                Assert.Equal(Regex.Matches(page.Body, "<div").Count, Regex.Matches(page.Body, "</div>").Count);
                // The rating block holds five star icons. 'fa-star' also matches 'fa-star-o', so
                // filled and empty stars are counted together. Without RegexOptions.Singleline,
                // the block must sit on one line to match.
                Assert.Equal(5, Regex.Matches(Regex.Match(page.Body, "<div id=\"[^\"]*rating\">(.*?)</div>").Groups[1].Value, "fa-star").Count);
                // Without an ID, the product page redirects to the error page.
                Assert.Equal("Error.aspx", browser.Get("ChiTietSP.aspx").Location.TrimStart('/'));
            }
        }

        [Fact]
        public void ReviewSentFromTheProductPageIsStoredAndCountsInTheStars()
        {
            using (var browser = new Browser(site))
            {
                // A product with no reviews gets five empty stars. JSON escapes '/' as '\/', which
                // is undone before matching the HTML.
                Assert.Contains("fa-star-o'></i><i class='fa fa-star-o'></i><i class='fa fa-star-o'></i><i class='fa fa-star-o'></i><i class='fa fa-star-o'>",
                    browser.Get("ixlaTroSer/ixlaTroServices.svc/SoSaoTheoIDSP/3").Body.Replace("\\/", "/"));
                // The review is sent through a page method on CS.aspx, which answers true when the
                // review is stored.
                Assert.Equal("true", browser.PageMethod("CS.aspx/LaySanPhamTheoLoai",
                    "{\"Ten\":\"Bình\",\"Email\":\"binh@lumen.example\",\"NoiDung\":\"Pin trâu\",\"Sao\":\"4\",\"IDSP\":\"3\"}"));
                // A star count that is not a number is refused with false and not counted, which
                // is why the page shows a single review.
                Assert.Equal("false", browser.PageMethod("CS.aspx/LaySanPhamTheoLoai",
                    "{\"Ten\":\"Bình\",\"Email\":\"binh@lumen.example\",\"NoiDung\":\"x\",\"Sao\":\"nhiều\",\"IDSP\":\"3\"}"));
                var page = browser.Get("ChiTietSP.aspx?ID=3");
                Assert.Contains("Bình (4 sao): Pin trâu", page.Text);
                Assert.Contains("(1 đánh giá)", page.Text);
            }
        }

        [Fact]
        public void SearchFindsProductsByPartOfTheirName()
        {
            using (var browser = new Browser(site))
            {
                // Posting the search link's event target with a keyword redirects to the search
                // page with the keyword encoded and Type=SanPham.
                var box = browser.Post("TinTuc.aspx", "__EVENTTARGET=ctl00$TopMenuCtrl1$lbTimKiem", "ctl00$TopMenuCtrl1$txtTuKhoa=Sao Mai");
                Assert.Equal("TimKiem.aspx?Search=Sao+Mai&Type=SanPham", box.Location.TrimStart('/'));
                var page = browser.Get("TimKiem.aspx?Search=" + WebUtility.UrlEncode("Sao Mai"));
                // Only text after the results heading is checked, so product names elsewhere on
                // the page do not count.
                var results = page.Text.Substring(page.Text.IndexOf("Kết quả tìm kiếm"));
                Assert.Contains("Điện thoại Sao Mai S2 Pro", results);
                Assert.Contains("Điện thoại Sao Mai S1", results);
                Assert.DoesNotContain("Laptop Trường Sơn", results);
            }
        }

        [Fact]
        public void PromotionPageListsTheRunningPromotions()
        {
            using (var browser = new Browser(site))
            {
                var text = browser.Get("SanPhamKhuyenMai.aspx").Text;
                Assert.Contains("Máy tính bảng Hoa Sen 10", text);
                // 7,490,000 less 20% is 5,992,000.
                Assert.Contains("5,992,000đ 7,490,000đ (-20%)", text);
                Assert.DoesNotContain("Sao Mai S2 Pro", text);
            }
        }

        [Fact]
        public void ComparePageShowsTheDiscountAmount()
        {
            using (var browser = new Browser(site))
            {
                var text = browser.Get("SoSanh.aspx?ID1=4").Text;
                Assert.Contains("Laptop Trường Sơn 14", text);
                Assert.Contains("15,490,000đ", text);
                // The discount amount: 15% of 15,490,000 is 2,323,500.
                Assert.Contains("2,323,500đ", text);
                // Product 2 has no discount, so the compare page shows its no-discount text
                // instead of an amount.
                Assert.Contains("Không Giảm Giá!!!", browser.Get("SoSanh.aspx?ID1=2").Text);
            }
        }

        [Fact]
        public void StaticPagesAndTheTestPagePostBack()
        {
            using (var browser = new Browser(site))
            {
                Assert.Contains("Lumen bán điện thoại", browser.Get("GioiThieu.aspx").Text);
                Assert.Contains("Chọn một danh mục", browser.Get("Products.aspx").Text);
                Assert.Contains("Không tìm thấy trang", browser.Get("Error.aspx").Text);
                Assert.StartsWith("asdf", browser.Post("Test.aspx", "__EVENTTARGET=LinkButton1").Body);
            }
        }

        [Fact]
        public void NewsListsFilterByCategoryAndAuthorAndTheArticlePageRenders()
        {
            using (var browser = new Browser(site))
            {
                var all = browser.Get("TinTuc.aspx").Text;
                Assert.Contains("Chọn tai nghe cho người mới", all);
                Assert.Contains("Giảm giá laptop mùa tựu trường", all);
                var category = browser.Get("TinTuc.aspx?IDLoaiBV=2").Text;
                Assert.Contains("Giảm giá laptop mùa tựu trường", category);
                // The title is checked together with its date, so only an entry in the list's
                // title-and-date form is matched.
                Assert.DoesNotContain("Chọn tai nghe cho người mới 10/09/2026", category);
                var author = browser.Get("TinTuc.aspx?IDTacGia=2").Text;
                Assert.Contains("Chọn tai nghe cho người mới 10/09/2026 - Nhân Viên Bán Hàng", author);
                Assert.DoesNotContain("Ra mắt điện thoại Sao Mai S2 Pro 01/05/2026", author);
                var article = browser.Get("Doc-tin.aspx?ID=1");
                Assert.Equal(HttpStatusCode.OK, article.Status);
                Assert.Contains("Ra mắt điện thoại Sao Mai S2 Pro 01/05/2026 - Quản Trị Viên", article.Text);
                Assert.Contains("Bài viết cùng tác giả Ra mắt điện thoại Sao Mai S2 Pro Giảm giá laptop mùa tựu trường Sản phẩm", article.Text);
            }
        }

        [Fact]
        public void ServiceAnswersItsSevenOperationsInJson()
        {
            using (var browser = new Browser(site))
            {
                // Local helper that GETs one operation under the service path and returns the
                // body.
                string Service(string operation) => browser.Get("ixlaTroSer/ixlaTroServices.svc/" + operation).Body;
                Assert.Contains("\"TenLoai\":\"Laptop văn phòng\"", Service("LayMenuLoaiSanPham"));
                Assert.Contains("\"TenSanPham\":\"Laptop Trường Sơn 14\"", Service("LaySanPhamTheoID/4"));
                Assert.Contains("\"TieuDe\":\"Giảm giá laptop mùa tựu trường\"", Service("LayDanhSachBaiViet"));
                // SoSaoTheoIDSP returns the rating HTML wrapped as a JSON string, hence the
                // leading quote.
                Assert.StartsWith("\"<div class='rating'>", Service("SoSaoTheoIDSP/1"));
                // Orders only for the customer who placed them.
                Assert.Equal(HttpStatusCode.Forbidden, browser.Get("ixlaTroSer/ixlaTroServices.svc/LayDanhSachDonHangTheoKhachHang/1").Status);
                Assert.Equal(HttpStatusCode.Forbidden, browser.Get("ixlaTroSer/ixlaTroServices.svc/LayChiTietHDTheoMaHD/1").Status);
                // Logs the browser in; from here on, the service accepts requests for customer 1's
                // orders.
                browser.Post("AjaxLogin.aspx", "id=khachhang", "pw=khach123", "rm=false");
                Assert.Contains("\"MaHD\":1,\"MaKH\":1", Service("LayDanhSachDonHangTheoKhachHang/1"));
                var lines = Service("LayChiTietHDTheoMaHD/1");
                Assert.Contains("\"DonGia\":5990000,\"GiamGia\":10", lines);
                Assert.Contains("\"TenSanPham\":\"Tai nghe Gió Nhẹ\"", lines);
                // Order 2 is not this customer's, so it stays forbidden even after login.
                Assert.Equal(HttpStatusCode.Forbidden, browser.Get("ixlaTroSer/ixlaTroServices.svc/LayChiTietHDTheoMaHD/2").Status);
            }
        }

        /// <summary>
        /// Collects group 1 of each match, in order; with no matches it returns an empty array.
        /// </summary>
        private static string[] Ids(string json, string pattern)
        {
            var matches = Regex.Matches(json, pattern);
            var ids = new string[matches.Count];
            for (int i = 0; i < ids.Length; i++) ids[i] = matches[i].Groups[1].Value;
            return ids;
        }
    }
}
