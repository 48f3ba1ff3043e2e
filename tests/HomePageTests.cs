/*
 * Checks, over real HTTP requests to the shared running site, that the home page shows data seeded
 * from the database script and that product names reach the page HTML-encoded. Both tests use the
 * one Site instance of the "Site" collection, so the second test undoes its edit in a finally
 * block. Assertions read Page.Text, which strips tags and decodes entities, so only an encoded
 * name survives as literal "<b>x</b>" text.
 */
using System.Net;
using Xunit;

namespace DraleLio.Tests
{
    [Collection("Site")]
    public class HomePageTests
    {
        private readonly Site site;
        public HomePageTests(Site site) { this.site = site; }

        [Fact]
        public void HomePageShowsEveryBoxFromTheDatabase()
        {
            using (var browser = new Browser(site))
            {
                var page = browser.Get("Default.aspx");
                Assert.Equal(HttpStatusCode.OK, page.Status);
                Assert.Contains("Laptop chơi game", page.Text);                  // category menu
                // The pattern requires the HOT block to come before the newest-products block,
                // with the named laptop in the newest list.
                Assert.Matches("Sản phẩm bán chạy HOT .* Sản phẩm mới nhất Laptop Trường Sơn 13 Air", page.Text);
                // home categories: a product of a sub-category is listed once in its own block
                Assert.Contains("Laptop văn phòng SALE Laptop Trường Sơn 14 13,166,500 đ Xem Thêm 13,166,500 đ 15,490,000 đ Laptop chơi game", page.Text);
                Assert.Contains("Tuần lễ điện thoại", page.Text);                 // slides
                Assert.Contains("Ra mắt điện thoại Sao Mai S2 Pro", page.Text);   // articles
                Assert.Contains("Doc-tin.aspx?ID=3", page.Body);                  // news slider link
                Assert.DoesNotContain("Exception", page.Text);
            }
        }

        [Fact]
        public void HomeCategoriesEncodeTheProductName()
        {
            // SQLite's || appends a tag to product 4's name; if the page wrote it raw, Text would
            // strip the tags and the next assertion would fail.
            site.Scalar("UPDATE SAN_PHAM SET TenSanPham = TenSanPham || ' <b>x</b>' WHERE ID = 4");
            try
            {
                using (var browser = new Browser(site))
                    Assert.Contains("Laptop văn phòng SALE Laptop Trường Sơn 14 <b>x</b> 13,166,500 đ", browser.Get("Default.aspx").Text);
            }
            finally
            {
                // Restores the seeded name even when the assertion throws, so later tests in the
                // collection see the original text.
                site.Scalar("UPDATE SAN_PHAM SET TenSanPham = replace(TenSanPham, ' <b>x</b>', '') WHERE ID = 4");
            }
        }
    }
}
