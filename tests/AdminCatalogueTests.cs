/*
 * Drives the admin pages through a Browser that logs in on the real log-in page. Each test then
 * checks the database through site.Count and site.Scalar and the uploaded files under site.Root.
 * Every class in the "Site" collection shares one Site instance, so each test creates the rows it
 * changes and deletes them again. The exceptions are the existing accounts admin and nhanvien and
 * the existing product type 6.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>Admin log-in, accounts, products and product types, logged in through the real log-in page.</summary>
    [Collection("Site")]
    public class AdminCatalogueTests
    {
        private readonly Site site;
        public AdminCatalogueTests(Site site) { this.site = site; }

        /// <summary>
        /// WebForms gives the controls inside the master page's ContentPlaceHolder1 this name
        /// prefix, so posted fields must carry it to reach them. Fields without it, such as gender,
        /// role and productType, are plain HTML inputs.
        /// </summary>
        private const string F = "ctl00$ContentPlaceHolder1$";

        [Fact]
        public void LogInShowsItsMessagesAndLogOutReturnsToIt()
        {
            using (var browser = new Browser(site))
            {
                // Empty user name and password, an empty password alone, and a wrong password each
                // get their own message.
                Assert.Contains("Tên đăng nhập và mật khẩu không được trống.", browser.Post("Administrator", "txtUserName=", "txtPassword=", "btnLogin=x").Text);
                Assert.Contains("Mật khẩu không được trống.", browser.Post("Administrator", "txtUserName=admin", "txtPassword=", "btnLogin=x").Text);
                Assert.Contains("Tên đăng nhập và mật khẩu không đúng.", browser.Post("Administrator", "txtUserName=admin", "txtPassword=sai", "btnLogin=x").Text);
                browser.LogInAdmin();
                Assert.Contains("Trang quản trị", browser.Get("Admin/Account/Home.aspx").Text);
                // Posting __EVENTTARGET raises the logout button's click. After logging out, admin
                // pages send the browser to /Administrator again.
                Assert.Equal("/Administrator", browser.Post("Admin/Account/Home.aspx", "__EVENTTARGET=ctl00$btnLogout").Location);
                Assert.Equal("/Administrator", browser.Get("Admin/Product/Index.aspx").Location);
            }
        }

        [Fact]
        public void AccountPagesAreForTheSuperAdmin()
        {
            using (var browser = new Browser(site))
            {
                // A guest is sent to the log-in page. A signed-in admin who is not a super admin
                // is sent to Home.aspx from every account page, including Delete.
                Assert.Equal("/Administrator", browser.Get("Admin/Account/Index.aspx").Location);
                browser.LogInAdmin("nhanvien", "nhanvien123");
                Assert.Equal("/Admin/Account/Home.aspx", browser.Get("Admin/Account/Index.aspx").Location);
                Assert.Equal("/Admin/Account/Home.aspx", browser.Get("Admin/Account/Add.aspx").Location);
                Assert.Equal("/Admin/Account/Home.aspx", browser.Get("Admin/Account/Delete.aspx?ID=1").Location);
                // Info.aspx is open to any signed-in admin and shows that admin's own account.
                Assert.Contains("Nhân Viên Bán Hàng", browser.Get("Admin/Account/Info.aspx").Body);
                // The account the employee tried to delete is still there.
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM NGUOI_DUNG WHERE ID = 1"));
            }
        }

        [Fact]
        public void SuperAdminAddsUpdatesAndDeletesAnAccount()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                var added = browser.Post("Admin/Account/Add.aspx", F + "txtUserName=banhang2", F + "txtPassword=bh2", F + "txtEmail=bh2@lumen.example",
                    F + "txtFullName=Bán Hàng Hai", F + "txtBirthDay=02/03/1999", "gender=1", "role=2", F + "txtPhone=0977", F + "txtAddress=Vinh", F + "btnAdd=Lưu");
                Assert.Equal("/Admin/Account/Index.aspx", added.Location);
                Assert.Contains("Thêm tài khoản thành công", browser.Get("Admin/Account/Index.aspx").Text);
                // Count reads the first column as a long, here the new account's ID.
                long id = site.Count("SELECT ID FROM NGUOI_DUNG WHERE TenDangNhap = 'banhang2'");
                // A second browser logs in as the new account to update its own details through
                // Info.aspx.
                using (var user = new Browser(site).LogInAdmin("banhang2", "bh2"))
                {
                    user.Post("Admin/Account/Info.aspx", F + "txtEmail=bh2@lumen.example", F + "txtFullName=Bán Hàng Mới", F + "txtBirthDay=02/03/1999",
                        "gender=1", F + "txtPhone=0988", F + "txtAddress=Vinh", F + "btnUpdate=Cập nhật");
                    Assert.Contains("Cập nhật thông tin thành công", user.Get("Admin/Account/Info.aspx").Text);
                }
                Assert.Equal("Bán Hàng Mới|0988", site.Scalar("SELECT HoTen || '|' || DienThoai FROM NGUOI_DUNG WHERE ID = @p0", id));
                // Delete.aspx deletes only on a POST that carries the session's token, and the
                // success message on the list shows this request did.
                Assert.Equal("/Admin/Account/Index.aspx", browser.Delete("Admin/Account/Delete.aspx?ID=" + id).Location);
                var list = browser.Get("Admin/Account/Index.aspx").Text;
                Assert.Contains("Xóa tài khoản thành công", list);
                Assert.DoesNotContain("banhang2", list);
            }
        }

        [Fact]
        public void ProductIsAddedWithImagesEditedToggledPromotedAndDeleted()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                var fields = new[] { F + "txtProductName=Loa Sóng Biển", "productType=10", F + "txtPrice=1,250,000",
                    F + "txtQuantity=7", F + "txtBrand=Sóng", F + "txtSummary=Loa nhỏ", F + "txtContent=Loa bluetooth", F + "txtInfoMore=Pin 8 giờ", F + "txtMetaTitle=",
                    F + "txtMetaKeyword=", F + "txtMetaDescription=", F + "btnAdd=Lưu" };
                // A form whose only file is not an image is refused. So is a form with an image
                // but an empty price.
                Assert.Contains("Vui lòng nhập đủ thông tin sản phẩm", browser.PostFiles("Admin/Product/Add.aspx", fields, Tuple.Create(F + "fUpload", "c.txt")).Text);
                Assert.Contains("Vui lòng nhập đủ thông tin sản phẩm", browser.PostFiles("Admin/Product/Add.aspx",
                    fields.Select(f => f.Replace("txtPrice=1,250,000", "txtPrice=")).ToArray(), Tuple.Create(F + "fUpload", "a.png")).Text);
                // Of the three files, the .txt is skipped, so two image rows are stored. The price
                // text 1,250,000 is stored as 1250000.
                var added = browser.PostFiles("Admin/Product/Add.aspx", fields,
                    Tuple.Create(F + "fUpload", "a.png"), Tuple.Create(F + "fUpload", "b.png"), Tuple.Create(F + "fUpload", "c.txt"));
                Assert.Equal("/Admin/Product/Add.aspx", added.Location);
                Assert.Contains("Thêm sản phẩm thành công", browser.Get("Admin/Product/Add.aspx").Text);
                long id = site.Count("SELECT ID FROM SAN_PHAM WHERE TenSanPham = 'Loa Sóng Biển' AND DonGia = 1250000");
                Assert.Equal("Sóng|Pin 8 giờ", site.Scalar("SELECT ThuongHieu || '|' || ThongTinThem FROM SAN_PHAM WHERE ID = @p0", id));
                var images = site.Scalar("SELECT group_concat(ID || ':' || Hinh) FROM HINH_SAN_PHAM WHERE IDSanPham = @p0", id).ToString().Split(',');
                Assert.Equal(2, images.Length);
                // Each stored Hinh is a file name under images/products in the site root.
                Assert.All(images, i => Assert.True(File.Exists(Path.Combine(site.Root, "images", "products", i.Split(':')[1]))));
                Assert.Contains("Loa Sóng Biển", browser.Get("TimKiem.aspx?Search=Loa").Text);

                // Updating with one more file adds to the two images already there, giving the
                // count of 3 checked below.
                browser.PostFiles("Admin/Product/Update.aspx?ID=" + id, new[] { F + "txtProductName=Loa Sóng Biển 2", "productType=10", F + "txtPrice=1,300,000",
                    F + "txtQuantity=5", F + "txtBrand=Sóng", F + "txtSummary=Loa nhỏ", F + "txtContent=Loa bluetooth", F + "txtInfoMore=Pin 10 giờ",
                    F + "txtMetaTitle=", F + "txtMetaKeyword=", F + "txtMetaDescription=", F + "btnAdd=Lưu" }, Tuple.Create(F + "fUpload", "d.png"));
                Assert.Contains("Cập nhật sản phẩm thành công", browser.Get("Admin/Product/Index.aspx").Text);
                Assert.Equal("Loa Sóng Biển 2|1300000|Pin 10 giờ|3", site.Scalar(
                    "SELECT TenSanPham || '|' || DonGia || '|' || ThongTinThem || '|' || (SELECT COUNT(*) FROM HINH_SAN_PHAM WHERE IDSanPham = @p0) FROM SAN_PHAM WHERE ID = @p0", id));

                var ids = site.Scalar("SELECT group_concat(ID) FROM HINH_SAN_PHAM WHERE IDSanPham = @p0", id).ToString().Split(',');
                Assert.Contains("DeleteImageProduct(" + ids[0] + "," + id + ")", browser.Get("Admin/Product/Update.aspx?ID=" + id).Body);
                // A visitor who is not logged in gets JSON null, and the count that follows shows
                // nothing was removed.
                using (var visitor = new Browser(site))
                    Assert.Equal("null", visitor.PageMethod("Admin/Ajax/ImageProduct.aspx/DeleteImageProduct", "{\"ID\":" + ids[0] + ",\"IDSanPham\":" + id + "}"));
                Assert.Equal(3L, site.Count("SELECT COUNT(*) FROM HINH_SAN_PHAM WHERE IDSanPham = @p0", id));
                // The first two deletes answer "0" and remove their images. The third answers "-1"
                // and keeps the product's last image, so one row remains.
                Assert.Equal("\"0\"", browser.PageMethod("Admin/Ajax/ImageProduct.aspx/DeleteImageProduct", "{\"ID\":" + ids[0] + ",\"IDSanPham\":" + id + "}"));
                Assert.Equal("\"0\"", browser.PageMethod("Admin/Ajax/ImageProduct.aspx/DeleteImageProduct", "{\"ID\":" + ids[1] + ",\"IDSanPham\":" + id + "}"));
                Assert.Equal("\"-1\"", browser.PageMethod("Admin/Ajax/ImageProduct.aspx/DeleteImageProduct", "{\"ID\":" + ids[2] + ",\"IDSanPham\":" + id + "}"));
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM HINH_SAN_PHAM WHERE IDSanPham = @p0", id));

                // Status=1 on either page flips the link in the list to Status=0, with another
                // title.
                browser.Get("Admin/Product/ChangeStatus.aspx?ID=" + id + "&Status=1");
                browser.Get("Admin/Product/ChangeSpectial.aspx?ID=" + id + "&Status=1");
                var list = browser.Get("Admin/Product/Index.aspx").Body;
                Assert.Contains("ChangeStatus.aspx?ID=" + id + "&Status=0\" title=\"Khóa\"", list);
                Assert.Contains("ChangeSpectial.aspx?ID=" + id + "&Status=0\" title=\"Bình thường\"", list);
                // While its status is 1, the product is left out of the service's list for type
                // 10. Setting it back to 0 brings it back.
                Assert.DoesNotContain("Loa Sóng Biển", browser.Get("ixlaTroSer/ixlaTroServices.svc/LaySanPhamTheoLoai/10").Body);
                browser.Get("Admin/Product/ChangeStatus.aspx?ID=" + id + "&Status=0");
                Assert.Contains("Loa Sóng Biển", browser.Get("ixlaTroSer/ixlaTroServices.svc/LaySanPhamTheoLoai/10").Body);

                // The from value is read day first, as the stored NgayBatDau prefix checked below
                // shows. The discount is stored in GiamGia, and the promotions page then lists the
                // product.
                browser.Get("Admin/Product/UpdatePromotion.aspx?ID=" + id + "&from=01/12/2026&to=31/12/2099&discount=30");
                Assert.Equal("30|2026-12-01", site.Scalar("SELECT GiamGia || '|' || substr(NgayBatDau, 1, 10) FROM SAN_PHAM WHERE ID = @p0", id));
                Assert.Contains("Loa Sóng Biển", browser.Get("SanPhamKhuyenMai.aspx").Text);

                // As with accounts, the delete has to pass the POST and token check before the
                // message and the removal below can appear.
                browser.Delete("Admin/Product/Delete.aspx?ID=" + id);
                var after = browser.Get("Admin/Product/Index.aspx").Text;
                Assert.Contains("Xóa sản phẩm thành công", after);
                Assert.DoesNotContain("Loa Sóng Biển", after);
            }
        }

        [Fact]
        public void ProductTypeIsAddedEditedToggledAndDeletedUnlessItHasChildren()
        {
            using (var browser = new Browser(site).LogInAdmin())
            {
                // Adding a product type stores the uploaded picture under images/producttype, and
                // its file name in HinhAnh.
                browser.PostFiles("Admin/ProductType/Add.aspx", new[] { F + "txtProductName=Đồng hồ", "productType=3", F + "txtSummary=Đồng hồ thông minh",
                    F + "txtMetaTitle=", F + "txtMetaKeyword=", F + "txtMetaDescription=", F + "btnAdd=Lưu" }, Tuple.Create(F + "fUpload", "dh.png"));
                Assert.Contains("Thêm loại sản phẩm thành công", browser.Get("Admin/ProductType/Add.aspx").Text);
                long id = site.Count("SELECT ID FROM LOAI_SAN_PHAM WHERE TenLoai = 'Đồng hồ'");
                Assert.True(File.Exists(Path.Combine(site.Root, "images", "producttype", site.Scalar("SELECT HinhAnh FROM LOAI_SAN_PHAM WHERE ID = @p0", id).ToString())));

                browser.PostFiles("Admin/ProductType/Update.aspx?ID=" + id, new[] { F + "txtProductName=Đồng hồ đeo tay", F + "txtSummary=Mới",
                    F + "txtMetaTitle=", F + "txtMetaKeyword=", F + "txtMetaDescription=", F + "btnAdd=Lưu" }, Tuple.Create(F + "fUpload", "dh2.png"));
                Assert.Contains("Cập nhật loại sản phẩm thành công", browser.Get("Admin/ProductType/Index.aspx").Text);
                // After the update, the type's new name shows on the home page.
                Assert.Contains("Đồng hồ đeo tay", browser.Get("Default.aspx").Text);

                browser.Get("Admin/ProductType/ChangeStatus.aspx?ID=" + id + "&Status=1");
                browser.Get("Admin/ProductType/ChangeHome.aspx?ID=" + id + "&Status=1");
                var list = browser.Get("Admin/ProductType/Index.aspx").Body;
                Assert.Contains("ChangeStatus.aspx?ID=" + id + "&Status=0\" title=\"Khóa\"", list);
                Assert.Contains("ChangeHome.aspx?ID=" + id + "&Status=0\" title=\"Không hiển thị trang chủ\"", list);
                // With status 1 and home flag 1, the type's name is gone from the home page.
                Assert.DoesNotContain("Đồng hồ đeo tay", browser.Get("Default.aspx").Text);

                // Type 6 is refused with a message and stays in the table.
                browser.Delete("Admin/ProductType/Delete.aspx?ID=6");
                Assert.Contains("Loại sản phẩm này có sản phẩm con", browser.Get("Admin/ProductType/Index.aspx").Text);
                Assert.Equal(1L, site.Count("SELECT COUNT(*) FROM LOAI_SAN_PHAM WHERE ID = 6"));
                // The new type is given a product, and its deletion still succeeds and removes
                // that product with it.
                site.Scalar("INSERT INTO SAN_PHAM (TenSanPham, SoLuong, DonGia, TrangThai, NgayThem, Xoa, IDLoaiSanPham) VALUES ('Đồng hồ cát', 1, 1000, 1, '2026-01-01', 0, @p0)", id);
                browser.Delete("Admin/ProductType/Delete.aspx?ID=" + id);
                Assert.Contains("Xóa loại sản phẩm thành công", browser.Get("Admin/ProductType/Index.aspx").Text);
                Assert.Equal(0L, site.Count("SELECT COUNT(*) FROM SAN_PHAM WHERE IDLoaiSanPham = @p0", id));
            }
        }
    }
}
