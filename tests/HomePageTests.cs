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
                Assert.Matches("Sản phẩm bán chạy HOT .* Sản phẩm mới nhất Laptop Trường Sơn 13 Air", page.Text);
                // home categories: a product of a sub-category is listed once in its own block
                Assert.Contains("Laptop văn phòng SALE Laptop Trường Sơn 14 13,166,500 đ Xem Thêm 13,166,500 đ 15,490,000 đ Laptop chơi game", page.Text);
                Assert.Contains("Tuần lễ điện thoại", page.Text);                 // slides
                Assert.Contains("Ra mắt điện thoại Sao Mai S2 Pro", page.Text);   // articles
                Assert.Contains("Doc-tin.aspx?ID=3", page.Body);                  // news slider link
                Assert.DoesNotContain("Exception", page.Text);
            }
        }
    }
}
