/*
 * Exercises the shopper's cart and checkout against the running site, building each test's cart in
 * a new Browser. CS.aspx answers cart changes with a body ending in ';total;line count', and
 * GioHang.aspx answers updates with amounts separated by '@@@'. Checkout is followed through its
 * three steps, and the stored order is then read back from the database. Tests that alter product
 * rows restore them in finally blocks, since the Site is shared with the other classes of its
 * collection.
 */
using System;
using System.Net;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>Cart and checkout through the real host, ending in stored orders.</summary>
    [Collection("Site")]
    public class CartTests
    {
        private readonly Site site;
        public CartTests(Site site) { this.site = site; }

        /// <summary>
        /// Prefix of the controls inside the content placeholder, which the posted and queried
        /// field names must carry.
        /// </summary>
        private const string Form = "ctl00$ContentPlaceHolder1$";

        [Fact]
        public void AddingAndRemovingAnswerTheMiniCartTotalAndCount()
        {
            using (var browser = new Browser(site))
            {
                // SL=0 on a product not yet in the cart still adds one unit: 5,990,000 less 10%
                // gives 5,391,000, on one line.
                Assert.EndsWith(";5,391,000;1", browser.Get("CS.aspx?ID=1&SL=0").Body);
                // For a product already in the cart, SL is added: 1 + 2 = 3 units, and 3 ×
                // 5,391,000 = 16,173,000, still on one line.
                var twoMore = browser.Get("CS.aspx?ID=1&SL=2").Body;
                Assert.Contains("<span class='qc-col-qty'>3</span>", twoMore);
                Assert.EndsWith(";16,173,000;1", twoMore);
                // Product 2 adds 8,990,000 undiscounted: 16,173,000 + 8,990,000 = 25,163,000 over
                // two lines.
                Assert.EndsWith(";25,163,000;2", browser.Get("CS.aspx?ID=2&SL=1").Body);
                // RemoveCart takes off one unit: 25,163,000 − 5,391,000 = 19,772,000. The next two
                // removals take product 1 to zero, which drops its line and leaves only product 2.
                Assert.EndsWith(";19,772,000;2", browser.Get("CS.aspx?RemoveCart=1").Body);
                browser.Get("CS.aspx?RemoveCart=1");
                Assert.EndsWith(";8,990,000;1", browser.Get("CS.aspx?RemoveCart=1").Body);
                // An unknown product ID gets the bare body False instead of a cart.
                Assert.Equal("False", browser.Get("CS.aspx?ID=999&SL=1").Body);
            }
        }

        [Fact]
        public void MiniCartEncodesTheProductName()
        {
            // Tags are appended to the name so the mini-cart's encoding can be seen; the finally
            // block strips them again for later tests.
            site.Scalar("UPDATE SAN_PHAM SET TenSanPham = TenSanPham || ' <b>x</b>' WHERE ID = 3");
            try
            {
                using (var browser = new Browser(site))
                    Assert.Contains(" &lt;b&gt;x&lt;/b&gt;</a>", browser.Get("CS.aspx?ID=3&SL=1").Body);
            }
            finally
            {
                site.Scalar("UPDATE SAN_PHAM SET TenSanPham = replace(TenSanPham, ' <b>x</b>', '') WHERE ID = 3");
            }
        }

        [Fact]
        public void CartPageUpdatesAQuantityAndDeletesALine()
        {
            using (var browser = new Browser(site))
            {
                browser.Get("CS.aspx?ID=1&SL=1");
                browser.Get("CS.aspx?ID=4&SL=1");
                var page = browser.Get("GioHang.aspx").Text;
                Assert.Contains("Giỏ hàng ( 2 sản phẩm)", page);
                // Product 4 at 15,490,000 less 15% is 13,166,500. Adding 5,391,000 gives a
                // subtotal of 18,557,500, VAT at 10% of 1,855,750 and a total of 20,413,250.
                Assert.Contains("Tạm tính: 18,557,500 đ VAT (10%): 1,855,750 đ Thành tiền: 20,413,250 đ", page);
                // UpdateCart sets the quantity rather than adding to it. The answer is the line
                // amount (3 × 5,391,000), then subtotal, VAT and total.
                Assert.Equal("16,173,000@@@29,339,500 đ@@@2,933,950 đ@@@32,273,450 đ", browser.Get("GioHang.aspx?UpdateCart=1&ID=1&SL=3").Body);
                // DeleteCart drops the whole line and answers only subtotal, VAT and total.
                Assert.Equal("16,173,000 đ@@@1,617,300 đ@@@17,790,300 đ", browser.Get("GioHang.aspx?DeleteCart=1&ID=4").Body);
                // A quantity of zero and a product not in the cart are ignored: the page is served instead.
                Assert.DoesNotContain("@@@", browser.Get("GioHang.aspx?UpdateCart=1&ID=1&SL=0").Body);
                Assert.DoesNotContain("@@@", browser.Get("GioHang.aspx?UpdateCart=1&ID=2&SL=5").Body);
                Assert.Contains("Giỏ hàng ( 1 sản phẩm)", browser.Get("GioHang.aspx").Text);
            }
        }

        [Fact]
        public void VatIsTenPercentTruncated()
        {
            // A price ending in 7 shows the rounding: 10% of 123,457 is 12,345.7, kept as 12,345,
            // so the total is 135,802.
            site.Scalar("UPDATE SAN_PHAM SET DonGia = 123457 WHERE ID = 3");
            try
            {
                using (var browser = new Browser(site))
                {
                    browser.Get("CS.aspx?ID=3&SL=1");
                    Assert.Equal("123,457@@@123,457 đ@@@12,345 đ@@@135,802 đ", browser.Get("GioHang.aspx?UpdateCart=1&ID=3&SL=1").Body);
                }
            }
            finally
            {
                // Puts the price back so the later tests see their usual amounts.
                site.Scalar("UPDATE SAN_PHAM SET DonGia = 790000 WHERE ID = 3");
            }
        }

        [Fact]
        public void GuestCheckoutStoresOneOrderWithALinePerCartLine()
        {
            using (var browser = new Browser(site))
            {
                // With an empty cart, the first checkout step redirects to the home page.
                Assert.Equal("Default.aspx", browser.Get("ThanhToanStep1.aspx").Location.TrimStart('/'));
                browser.Get("CS.aspx?ID=1&SL=2");
                browser.Get("CS.aspx?ID=7&SL=0");
                Assert.Contains("Tiếp tục không cần đăng nhập", browser.Get("ThanhToanStep1.aspx").Text);
                // Step 2 reads the customer details from the query string, so Query URL-encodes
                // the form fields into it.
                var step2 = browser.Get("ThanhToanStep2.aspx?" + Query(Form + "txtHoTen=Khách Vãng Lai", Form + "txtEmail=vanglai2@lumen.example",
                    Form + "txtSoDienThoai=0933333333", Form + "txtDiaChi=1 Lê Lợi, Huế"));
                Assert.Equal("ThanhToanStep3.aspx", step2.Location.TrimStart('/'));
                Assert.Contains("Họ tên: Khách Vãng Lai Email: vanglai2@lumen.example", browser.Get("ThanhToanStep3.aspx").Text);
                var done = browser.Post("ThanhToanStep3.aspx", Form + "rblThanhToan=COD", Form + "txtGhiChu=Giao buổi sáng", Form + "btnDatHang=Đặt hàng");
                Assert.Equal("LandingPage.aspx", done.Location.TrimStart('/'));

                long order = site.Count("SELECT MaHD FROM HOA_DON WHERE Email = 'vanglai2@lumen.example'");
                // A guest order has no customer key; 'as long?' turns both null and DBNull into
                // null.
                Assert.Null(site.Scalar("SELECT MaKH FROM HOA_DON WHERE MaHD = @p0", order) as long?);
                // The stored total includes VAT: 2 × 5,391,000 + 490,000 = 11,272,000, and adding
                // 10% gives 12,399,200. It is read back as a double.
                Assert.Equal(12399200.0, site.Scalar("SELECT ThanhTien FROM HOA_DON WHERE MaHD = @p0", order));
                Assert.Equal("COD|Giao buổi sáng|0", site.Scalar("SELECT PhuongThucThanhThoan || '|' || GhiChu || '|' || TrangThai FROM HOA_DON WHERE MaHD = @p0", order));
                // There is one detail row per cart line, each keeping its discount percent:
                // product 1 ×2 at 10, product 7 ×1 at 0.
                Assert.Equal("1:2:10,7:1:0", site.Scalar("SELECT group_concat(IDSanPham || ':' || SoLuong || ':' || GiamGia) FROM (SELECT * FROM CHI_TIET_HD WHERE MaHD = @p0 ORDER BY IDSanPham)", order));

                var landing = browser.Get("LandingPage.aspx").Text;
                Assert.Contains("Điện thoại Sao Mai S1", landing);
                Assert.Contains("Thành tiền: 12,399,200 đ", landing);
                // Placing the order emptied the cart, so adding product 7 now gives a cart holding
                // only that line.
                Assert.EndsWith(";490,000;1", browser.Get("CS.aspx?ID=7&SL=0").Body);
            }
        }

        [Fact]
        public void LoggedInCustomerChecksOutWithDetailsFilledAndLocked()
        {
            using (var browser = new Browser(site))
            {
                Assert.StartsWith("Nguyễn Văn Khách,", browser.Post("AjaxLogin.aspx", "id=khachhang", "pw=khach123", "rm=false").Body);
                browser.Get("CS.aspx?ID=9&SL=1");
                // A logged-in customer skips step 1 and goes straight to step 2.
                Assert.Equal("ThanhToanStep2.aspx", browser.Get("ThanhToanStep1.aspx").Location.TrimStart('/'));
                var form = browser.Get("ThanhToanStep2.aspx").Body;
                // The name comes from the account and its input is disabled, so step 2 is sent
                // with only phone and address.
                Assert.Matches("<input name=\"ctl00\\$ContentPlaceHolder1\\$txtHoTen\"[^>]*value=\"Nguyễn Văn Khách\"[^>]*disabled", form);
                var step2 = browser.Get("ThanhToanStep2.aspx?" + Query(Form + "txtSoDienThoai=0944444444", Form + "txtDiaChi=99 Hùng Vương, Huế"));
                Assert.Equal("ThanhToanStep3.aspx", step2.Location.TrimStart('/'));
                browser.Post("ThanhToanStep3.aspx", Form + "rblThanhToan=CARD", Form + "txtGhiChu=", Form + "btnDatHang=Đặt hàng");
                // Customer 1's order keeps the address given at step 2, and its total includes VAT
                // as in the guest order.
                Assert.Equal("1|99 Hùng Vương, Huế|CARD|20889000.0", site.Scalar(
                    "SELECT MaKH || '|' || DiaChi || '|' || PhuongThucThanhThoan || '|' || ThanhTien FROM HOA_DON WHERE MaHD = (SELECT MAX(MaHD) FROM HOA_DON)"));
            }
        }

        /// <summary>
        /// Builds a query string from name=value strings, splitting each at its first '=' so a
        /// value may itself contain '='. A string with no '=' makes IndexOf return -1, and
        /// Substring then throws.
        /// </summary>
        private static string Query(params string[] fields)
        {
            return string.Join("&", Array.ConvertAll(fields, f =>
            {
                int i = f.IndexOf('=');
                return WebUtility.UrlEncode(f.Substring(0, i)) + "=" + WebUtility.UrlEncode(f.Substring(i + 1));
            }));
        }
    }
}
