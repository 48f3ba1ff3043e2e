/*
 * Drives the admin pages of a running site through a logged-in Browser and checks each outcome
 * twice: in the text an admin or a visitor sees, and in the rows read back through Site's Count
 * and Scalar helpers. Every class in the "Site" collection shares one Site, so rows written here
 * stay for later tests. Tests that create a row find its ID by its unique title before editing,
 * hiding or deleting it. Status-change links pass the current state, and the page stores the
 * opposite.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>Admin news, news types, slides, orders and email marketing through the real host.</summary>
    [Collection("Site")]
    public class AdminContentTests
    {
        private readonly Site site;
        public AdminContentTests(Site site) { this.site = site; }

        /// <summary>
        /// Prefix ASP.NET gives to controls inside the content placeholder; a posted field needs it
        /// to reach the server control. newsType is posted without it, so that field is read by its
        /// plain name.
        /// </summary>
        private const string F = "ctl00$ContentPlaceHolder1$";

        [Fact]
        public void ArticleIsAddedEditedHiddenAndDeleted()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // PostFiles sends the name=value strings as form fields, plus an upload given as
                // the control's name and a file name.
                browser.PostFiles("Admin/News/Add.aspx", new[] { F + "txtNewsName=Mở cửa hàng mới", "newsType=2", F + "txtSummary=Khai trương",
                    F + "txtContent=<p>Giảm 10% tuần đầu</p>", F + "btnAdd=Lưu" }, Tuple.Create(F + "imgRoot", "tin.png"));
                // The message is looked for on a later GET, not in the post's own response, so it
                // has to be carried over to the next request.
                Assert.Contains("Thêm tin tức thành công", browser.Get("Admin/News/Add.aspx").Text);
                // Count is used here to read one value, an ID, not only to count rows.
                long id = site.Count("SELECT ID FROM BAI_VIET WHERE TieuDe = 'Mở cửa hàng mới'");
                // Three columns come back joined by '|', so one assertion checks the creator, the
                // type posted as newsType=2 and the stored state.
                Assert.Equal("1|2|1", site.Scalar("SELECT NguoiTao || '|' || IDLoaiBaiViet || '|' || TrangThai FROM BAI_VIET WHERE ID = @p0", id));
                // The home page links the new article at once, so no separate publish step is
                // needed.
                Assert.Contains("Doc-tin.aspx?ID=" + id, browser.Get("Default.aspx").Body);

                // The new title carries tags. The list, the article page and the home page must
                // all show them literally in their text.
                browser.Post("Admin/News/Update.aspx?ID=" + id, F + "txtNewsName=Khai trương <b>cửa hàng</b>", "newsType=2", F + "txtSummary=Khai trương",
                    F + "txtContent=<p>Giảm 10%</p>", F + "btnAdd=Lưu");
                var list = browser.Get("Admin/News/Index.aspx").Text;
                Assert.Contains("Cập nhật tin tức thành công", list);
                Assert.Contains("Khai trương <b>cửa hàng</b>", list);
                Assert.Contains("Khai trương <b>cửa hàng</b>", browser.Get("Doc-tin.aspx?ID=" + id).Text);
                Assert.Contains("Khai trương <b>cửa hàng</b>", browser.Get("Default.aspx").Text);

                // Status=1 names the article's current state, and the page stores the opposite, 0.
                // That takes the article off the home page, and the list then offers a Status=0
                // link to switch it back.
                browser.Get("Admin/News/ChangeStatus.aspx?ID=" + id + "&Status=1");
                Assert.Contains("Đổi trạng thái tin tức thành công", browser.Get("Admin/News/Index.aspx").Text);
                Assert.Equal(0L, site.Count("SELECT TrangThai FROM BAI_VIET WHERE ID = @p0", id));
                Assert.DoesNotContain("Doc-tin.aspx?ID=" + id, browser.Get("Default.aspx").Body);
                Assert.Contains("ChangeStatus.aspx?ID=" + id + "&Status=0\" title=\"Khóa\"", browser.Get("Admin/News/Index.aspx").Body);
                browser.Get("Admin/News/ChangeStatus.aspx?ID=" + id + "&Status=0");
                Assert.Contains("Doc-tin.aspx?ID=" + id, browser.Get("Default.aspx").Body);

                // After this the COUNT for the ID drops to 0, so an article is removed outright,
                // not just flagged.
                browser.Delete("Admin/News/Delete.aspx?ID=" + id);
                Assert.Contains("Xóa tin tức thành công", browser.Get("Admin/News/Index.aspx").Text);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM BAI_VIET WHERE ID = @p0", id));
            }
        }

        [Fact]
        public void NewsTypeTakesTheNextOrderNumberAndIsKeptWhileItHasArticles()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // Read before the add, so the expected value is fixed. A highest ThuTu of 3, for
                // example, means the new type must get 4.
                long next = site.Count("SELECT MAX(ThuTu) FROM LOAI_BAI_VIET") + 1;
                browser.Post("Admin/NewsType/Add.aspx", F + "txtNewsType=Đánh giá", F + "txtSummary=Bài đánh giá", F + "btnAdd=Lưu");
                Assert.Contains("Thêm loại tin tức thành công", browser.Get("Admin/NewsType/Add.aspx").Text);
                long id = site.Count("SELECT ID FROM LOAI_BAI_VIET WHERE Ten = 'Đánh giá'");
                Assert.Equal(next, site.Count("SELECT ThuTu FROM LOAI_BAI_VIET WHERE ID = @p0", id));

                // A blank order number is refused, and the validation message comes back in the
                // post's own response.
                Assert.Contains("Vui lòng nhập đủ thông tin", browser.Post("Admin/NewsType/Update.aspx?ID=" + id, F + "txtNewsType=Đánh giá sản phẩm",
                    F + "txtOrdinal=", F + "txtSummary=Mới", F + "btnAdd=Lưu").Text);
                browser.Post("Admin/NewsType/Update.aspx?ID=" + id, F + "txtNewsType=Đánh giá sản phẩm", F + "txtOrdinal=9", F + "txtSummary=Mới", F + "btnAdd=Lưu");
                var types = browser.Get("Admin/NewsType/Index.aspx").Text;
                Assert.Contains("Cập nhật loại tin tức thành công", types);
                // The list shows name, summary and order number in that order. The 9 shows the
                // number is editable here even though the add form never sent one.
                Assert.Contains("Đánh giá sản phẩm Mới 9", types);
                Assert.Contains("Đánh giá sản phẩm", browser.Get("TinTuc.aspx").Text);

                // Type 1 still has articles, so its delete fails and the list shows the error
                // message instead.
                browser.Delete("Admin/NewsType/Delete.aspx?ID=1");
                Assert.Contains("Đã xảy ra lỗi", browser.Get("Admin/NewsType/Index.aspx").Text);
                // A plain GET of the delete page must not delete: the row is still counted
                // afterwards. Only the Delete request below removes it.
                browser.Get("Admin/NewsType/Delete.aspx?ID=" + id);
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM LOAI_BAI_VIET WHERE ID = @p0", id));
                browser.Delete("Admin/NewsType/Delete.aspx?ID=" + id);
                Assert.Contains("Xóa loại tin tức thành công", browser.Get("Admin/NewsType/Index.aspx").Text);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM LOAI_BAI_VIET WHERE ID = @p0", id));
            }
        }

        [Fact]
        public void SlideIsAddedAtTheEndEditedHiddenAndDeleted()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // Slides are appended, so the expected position is the current highest plus one.
                long next = site.Count("SELECT MAX(ThuTu) FROM SLIDESHOW") + 1;
                browser.PostFiles("Admin/SlideShow/Add.aspx", new[] { F + "txtSlideName=Tết sum vầy", F + "txtLink=https://lumen.example/tet/",
                    F + "txtSummary=Quà Tết", F + "btnAdd=Lưu" }, Tuple.Create(F + "fUpload", "tet.png"));
                Assert.Contains("Thêm slide thành công", browser.Get("Admin/SlideShow/Index.aspx").Text);
                long id = site.Count("SELECT ID FROM SLIDESHOW WHERE TieuDe = 'Tết sum vầy'");
                Assert.Equal(next + "|lumen.example/tet", site.Scalar("SELECT ThuTu || '|' || Link FROM SLIDESHOW WHERE ID = @p0", id));
                Assert.Contains("Tết sum vầy", browser.Get("Default.aspx").Text);

                // Leaving the order number blank is rejected, with the slide validation message in
                // the response.
                Assert.Contains("Vui lòng nhập đủ thông tin slide", browser.Post("Admin/SlideShow/Update.aspx?ID=" + id, F + "txtSlideName=Tết đoàn viên",
                    F + "txtOrdinal=", F + "txtLink=lumen.example/tet", F + "txtSummary=Quà Tết", F + "btnAdd=Lưu").Text);
                browser.Post("Admin/SlideShow/Update.aspx?ID=" + id, F + "txtSlideName=Tết đoàn viên", F + "txtOrdinal=1", F + "txtLink=lumen.example/tet",
                    F + "txtSummary=Quà Tết", F + "btnAdd=Lưu");
                Assert.Contains("Cập nhật slide thành công", browser.Get("Admin/SlideShow/Index.aspx").Text);
                Assert.Contains("Tết đoàn viên", browser.Get("Default.aspx").Text);

                // As with articles, Status=1 hides the slide. The list then offers Status=0 to
                // bring it back, and the home page drops its title.
                browser.Get("Admin/SlideShow/ChangeStatus.aspx?ID=" + id + "&Status=1");
                Assert.Contains("ChangeStatus.aspx?ID=" + id + "&Status=0\" title=\"Khóa\"", browser.Get("Admin/SlideShow/Index.aspx").Body);
                Assert.DoesNotContain("Tết đoàn viên", browser.Get("Default.aspx").Text);

                browser.Delete("Admin/SlideShow/Delete.aspx?ID=" + id);
                Assert.Contains("Xóa Slide thành công", browser.Get("Admin/SlideShow/Index.aspx").Text);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM SLIDESHOW WHERE ID = @p0", id));
            }
        }

        [Fact]
        public void OrderIsShownWithItsLinesAndMarkedPaidOnce()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // Relies on the orders already in the database: a guest's order is listed, and
                // order 2 is unpaid with one laptop line.
                Assert.Contains("Trần Thị Vãng Lai", browser.Get("Admin/Orders/Index.aspx").Text);
                var detail = browser.Get("Admin/Orders/ViewDetail.aspx?ID=2");
                Assert.Contains("Phương thức thanh toán: Tiền mặt - Tại nhà", detail.Text);
                // A line reads name, quantity, unit price and discount percent: 1 unit at
                // 15,490,000 with 15%.
                Assert.Contains("Laptop Trường Sơn 14 1 15,490,000 15%", detail.Text);
                // The changeStatusOrder call is rendered only while the order can still be marked
                // paid. Its absence after the change is what makes the marking a one-time step.
                Assert.Contains("return changeStatusOrder('", detail.Body);
                // ChangeStatus answers with a redirect back to the order's detail page, and that
                // Location is checked directly.
                Assert.Equal("/Admin/Orders/ViewDetail.aspx?ID=2", browser.Get("Admin/Orders/ChangeStatus.aspx?ID=2").Location);
                detail = browser.Get("Admin/Orders/ViewDetail.aspx?ID=2");
                Assert.Contains("Trạng thái: Đã thanh toán", detail.Text);
                Assert.DoesNotContain("return changeStatusOrder('", detail.Body);
            }
        }

        [Fact]
        public void ProductMailGoesToEveryActiveSubscriber()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // The send page offers product 4 for selection through an addListIDProduct(4)
                // call.
                Assert.Contains("addListIDProduct(4)", browser.Get("Admin/EmailMarketing/Send.aspx").Body);
                // The page method takes product IDs as one comma-separated string, trailing comma
                // included, and returns markup naming each product with its price.
                var block = browser.PageMethod("Admin/Ajax/EmailMarketing.aspx/ProductSendMail", "{\"listIDProduct\":\"4,7,\"}");
                Assert.Contains("Laptop Trường Sơn 14", block);
                Assert.Contains("15,490,000đ", block);
                Assert.Contains("Vui lòng nhập đủ thông tin", browser.Post("Admin/EmailMarketing/Send.aspx", F + "txtEmailTitle=", F + "txtContent=", F + "btnSend=Gửi").Text);

                // Scalar also runs plain statements. With every subscription switched off, the
                // send answers with its empty-list message instead of sending.
                site.Scalar("UPDATE DANG_KY_NHAN_MAIL SET TrangThai = 0");
                Assert.Contains("Chưa có khách hàng đăng ký nhận Mail", browser.Post("Admin/EmailMarketing/Send.aspx",
                    F + "txtEmailTitle=Ưu đãi", F + "txtContent=<table><tr><td>Laptop</td></tr></table>", F + "btnSend=Gửi").Text);
                // Two active subscribers are added, so exactly two mails are expected.
                site.Scalar("INSERT INTO DANG_KY_NHAN_MAIL (Email, TrangThai) VALUES ('mot@lumen.example', 1), ('hai@lumen.example', 1)");
                Assert.Contains("Gửi mail tới khách hàng thành công", browser.Post("Admin/EmailMarketing/Send.aspx",
                    F + "txtEmailTitle=Ưu đãi", F + "txtContent=<table><tr><td>Laptop</td></tr></table>", F + "btnSend=Gửi").Text);
                // Site.Mail is a directory where each sent mail lands as a file. Only files with a
                // UTF-8 encoded-word subject are kept, which the non-ASCII title posted here
                // produces.
                var mails = Directory.GetFiles(site.Mail).Select(File.ReadAllText).Where(m => m.Contains("Subject: =?utf-8?")).ToList();
                // Assert.Single demands exactly one mail per address, so a duplicate send to
                // either subscriber fails the test.
                Assert.Single(mails, m => m.Contains("To: mot@lumen.example"));
                Assert.Single(mails, m => m.Contains("To: hai@lumen.example"));
            }
        }
    }
}
