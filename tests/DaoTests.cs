/*
 * Tests the data-layer models directly in process, without the web host. The constructor resets
 * the test database, and xUnit builds a new instance for each test, so every test starts from the
 * same data and may change rows freely. The "Database" collection keeps these tests from running
 * alongside each other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DraleLio.DAO;
using Xunit;

namespace DraleLio.Tests
{
    /// <summary>The data layer's rules, in process on a fresh database.</summary>
    [Collection("Database")]
    public class DaoTests
    {
        public DaoTests() { TestDatabase.Reset(); }

        [Fact]
        public void CategoryWalkTakesProductsOfEverySubCategory()
        {
            // The second argument collects products across the walk and starts empty. IDs are
            // sorted because the walk's order is not what is tested here.
            var products = SanPhamModels.LaySanPhamTheoLoai(2, new List<SAN_PHAM>());
            Assert.Equal(new long[] { 4, 5, 6, 9 }, products.Select(p => p.ID).OrderBy(i => i));
        }

        [Fact]
        public void BestSellersRankBySoldValueLessTheDiscountPercent()
        {
            // Order matters: product 4 ranks first, then 1, 7 and 8.
            Assert.Equal(new long[] { 4, 1, 7, 8 }, SanPhamModels.LaySanPhamMuaNhieu().Select(p => p.ID));
        }

        [Fact]
        public void HiddenProductLeavesTheWishListButStaysInPastOrders()
        {
            TestDatabase.Scalar("INSERT INTO SAN_PHAM_YEU_THICH (IDKH, IDSanPham) VALUES (1, 1), (1, 7); UPDATE SAN_PHAM SET TrangThai = 0 WHERE ID = 7");
            // Product 7, now hidden, leaves the wish list, yet the lines of order 1 still name it.
            Assert.Equal(new long[] { 1 }, SanPhamModels.LaySanPhamYeuThich(1).Select(p => p.ID));
            var lines = new ixlaTroSer.ixlaTroServices().LayChiTietHDTheoMaHD("1");
            Assert.Equal(new[] { "Điện thoại Sao Mai S1", "Tai nghe Gió Nhẹ" }, lines.Select(l => l.SAN_PHAM.TenSanPham));
        }

        [Fact]
        public void CartTotalTakesTheDiscountOnlyInsideItsWindow()
        {
            var onSale = SanPhamModels.LaySanPhamTheoID(1);      // 5,990,000 at 10 %
            var ended = SanPhamModels.LaySanPhamTheoID(4);       // 15,490,000 at 15 %, window ended
            // Moving the end of the window into the past makes product 4 count at full price.
            ended.NgayKetThuc = DateTime.Now.AddDays(-1);
            onSale.SoLuong = 2;
            ended.SoLuong = 1;
            var cart = new Dictionary<long, SAN_PHAM> { { 1, onSale }, { 4, ended } };
            // 2 × 5,391,000 + 15,490,000 = 26,272,000; no VAT is added at this level.
            Assert.Equal(2 * 5391000 + 15490000, SanPhamModels.TongThanhTienGioHang(cart));
        }

        [Fact]
        public void PromotionListTakesOnlyRunningWindowsAndSearchMatchesPartOfAName()
        {
            // Ending product 6's window in the past removes it from the promotions.
            TestDatabase.Scalar("UPDATE SAN_PHAM SET NgayKetThuc = '2021-01-01 00:00:00' WHERE ID = 6");
            Assert.Equal(new long[] { 1, 4, 8 }, SanPhamModels.LaySanPhamKhuyenMai().Select(p => p.ID).OrderBy(i => i));
            Assert.Equal(new long[] { 4, 5, 9 }, SanPhamModels.TimKiemTheoTen("Trường Sơn").Select(p => p.ID).OrderBy(i => i));
        }

        [Fact]
        public void RegistrationAnswersItsCodes()
        {
            Func<string, string, KHACH_HANG> customer = (user, email) => new KHACH_HANG
            {
                TenDangNhap = user, Email = email, HoTen = "Lê Mới", IDNhomKhachHang = 1, MatKhau = Utils.ConvertMD5("pw")
            };
            var created = customer("moi", "moi@lumen.example");
            // Code 1 means created, and it fills in the new ID. Code 2 means the user name is
            // taken, code 3 the email.
            Assert.Equal(1, KhachHangModels.DangKy(created));
            Assert.True(created.ID > 1);
            Assert.Equal(2, KhachHangModels.DangKy(customer("moi", "khac@lumen.example")));
            Assert.Equal(3, KhachHangModels.DangKy(customer("khac", "moi@lumen.example")));
            Assert.NotNull(KhachHangModels.DangNhap("moi", Utils.ConvertMD5("pw")));
        }

        [Fact]
        public void LogInComparesTheMd5OfThePassword()
        {
            // ConvertMD5 gives the digest as 32 lowercase hex characters.
            Assert.Equal("0192023a7bbd73250516f069df18b500", Utils.ConvertMD5("admin123"));
            Assert.Equal("Nguyễn Văn Khách", KhachHangModels.DangNhap("khachhang", Utils.ConvertMD5("khach123")).HoTen);
            Assert.Null(KhachHangModels.DangNhap("khachhang", Utils.ConvertMD5("sai")));
            Assert.Equal(1, NguoiDungModels.Login("admin", Utils.ConvertMD5("admin123")).IDLoaiNguoiDung);
            // Login compares against the stored digest, so the plain password fails.
            Assert.Null(NguoiDungModels.Login("admin", "admin123"));
        }

        [Fact]
        public void SoftDeleteHidesTheProductFromTheList()
        {
            Assert.True(SanPhamModels.Delete(3));
            var all = SanPhamModels.GetAll();
            Assert.Equal(8, all.Count);
            Assert.DoesNotContain(all, p => p.ID == 3);
            // Delete only sets Xoa to 1: the list skips the row, but GetByID still finds it.
            Assert.Equal(1, SanPhamModels.GetByID(3).Xoa);
        }

        [Fact]
        public void StatusTogglesFindTheirRowByAnIntID()
        {
            // Each toggle takes the current state and stores the opposite: true gives TrangThai 0,
            // false gives DacBiet 1, and 1 gives 0.
            Assert.True(SanPhamModels.UpdateStatus(2, true));
            Assert.Equal(0, SanPhamModels.GetByID(2).TrangThai);
            Assert.True(LoaiSanPhamModels.UpdateStatusHome(3, false));
            Assert.Equal(1, LoaiSanPhamModels.GetByID(3).DacBiet);
            Assert.True(BaiVietModels.UpdateStatus(1, 1));
            Assert.Equal(0, BaiVietModels.GetByID(1).TrangThai);
        }
    }
}
