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
                Assert.Contains("Tuần lễ điện thoại", page.Text);                 // slides
                Assert.Contains("Ra mắt điện thoại Sao Mai S2 Pro", page.Text);   // articles
                Assert.Contains("Doc-tin.aspx?ID=3", page.Body);                  // news slider link
                Assert.DoesNotContain("Exception", page.Text);
            }
        }
    }
}
