/*
 * Reads and writes products (SAN_PHAM) for the admin side and the storefront, and prices the
 * shopping cart. Admin methods list rows that are not deleted, flip the TrangThai and DacBiet
 * flags, copy edited fields onto the stored row and soft-delete by setting Xoa. Storefront queries
 * load images and reviews eagerly, and most keep only rows with TrangThai == 1. GenerateCartInfo
 * and TongThanhTienGioHang apply the same dated percentage discount, so the rendered rows and the
 * total agree. Every database method except GetAll and GetByID catches any exception and reports
 * it as false, 0 or null instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    /// <summary>
    /// Static data-access helpers for SAN_PHAM. Each call opens and disposes its own IxlaTroEntities
    /// context, so returned entities are detached and navigation properties not loaded by Include
    /// are unavailable after return.
    /// </summary>
    public class SanPhamModels
    {
        #region method
        /// <summary>
        /// Rows with Xoa != 0 are left out, so products soft-deleted by Delete disappear from this
        /// list. The category is included so it can still be read once the context is gone.
        /// </summary>
        public static List<SAN_PHAM> GetAll()
        {
            using (var db = new IxlaTroEntities())
            {
                return db.SAN_PHAM.Include("LOAI_SAN_PHAM").Where(u => u.Xoa == 0).ToList();
            }
        }
        /// <summary>
        /// Find returns null when no row has this ID. There is no filter on Xoa or TrangThai, so
        /// deleted and hidden products are returned too.
        /// </summary>
        public static SAN_PHAM GetByID(long ID)
        {
            using (var db = new IxlaTroEntities())
            {
                return db.SAN_PHAM.Find(ID);
            }
        }
        /// <summary>
        /// The flag is stored inverted: Status true writes TrangThai 0 and false writes 1. The
        /// storefront queries show only TrangThai == 1.
        /// </summary>
        public static bool UpdateStatus(int ID, bool Status)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    // An ID with no row gives null here. The next line then throws, and the method
                    // returns false without saving.
                    var sanphamobj = db.SAN_PHAM.Find((long)ID);
                    if (Status) sanphamobj.TrangThai = 0;
                    else sanphamobj.TrangThai = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Uses the same inverted mapping as UpdateStatus: Spectial true stores DacBiet 0 and false
        /// stores 1. LaySanPhamDacBiet picks only DacBiet == 1, so passing false is what features a
        /// product.
        /// </summary>
        public static bool UpdateSpectial(int ID, bool Spectial)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var sanphamobj = db.SAN_PHAM.Find((long)ID);
                    if (Spectial) sanphamobj.DacBiet = 0;
                    else sanphamobj.DacBiet = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Copies the editable fields from the caller's object onto the row loaded by ID, so only
        /// these columns change. NgayThem, Xoa and any field not assigned below keep their stored
        /// values, and NgaySua comes from the caller rather than being set here.
        /// </summary>
        public static bool Update(SAN_PHAM sanPham)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var obj = db.SAN_PHAM.Find(sanPham.ID);
                    obj.DacBiet = sanPham.DacBiet;
                    obj.DonGia = sanPham.DonGia;
                    obj.GiamGia = sanPham.GiamGia;
                    obj.IDLoaiSanPham = sanPham.IDLoaiSanPham;
                    obj.MetaDescription = sanPham.MetaDescription;
                    obj.MetaKeyword = sanPham.MetaKeyword;
                    obj.MetaTitle = sanPham.MetaTitle;
                    obj.MoTaChiTiet = sanPham.MoTaChiTiet;
                    obj.MoTaTomTat = sanPham.MoTaTomTat;
                    obj.NgayBatDau = sanPham.NgayBatDau;
                    obj.NgayKetThuc = sanPham.NgayKetThuc;
                    obj.NgaySua = sanPham.NgaySua;
                    obj.SoLuong = sanPham.SoLuong;
                    obj.TenSanPham = sanPham.TenSanPham;
                    obj.ThongTinThem = sanPham.ThongTinThem;
                    obj.ThuongHieu = sanPham.ThuongHieu;
                    obj.TrangThai = sanPham.TrangThai;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Changes only the discount percentage, its date window and NgaySua. The cart methods
        /// apply GiamGia only while the current time lies within NgayBatDau..NgayKetThuc.
        /// </summary>
        public static bool UpdatePromotion(SAN_PHAM sanPham)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var obj = db.SAN_PHAM.Find(sanPham.ID);
                    obj.GiamGia = sanPham.GiamGia;
                    obj.NgayBatDau = sanPham.NgayBatDau;
                    obj.NgayKetThuc = sanPham.NgayKetThuc;
                    obj.NgaySua = sanPham.NgaySua;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Physically removes every product in the category, including soft-deleted ones. With no
        /// matching rows it returns true without calling SaveChanges. If SaveChanges throws, the
        /// batch is not committed, so no row is removed and false is returned.
        /// </summary>
        public static bool DeleteAllProductType(long IDLoaiSanPham)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var entity = db.SAN_PHAM.Where(u => u.IDLoaiSanPham == IDLoaiSanPham).ToList();
                    if (entity != null && entity.Count > 0)
                    {
                        foreach (var item in entity)
                        {
                            db.SAN_PHAM.Remove(item);
                        }
                        db.SaveChanges();
                    }
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Soft delete: the row stays, with Xoa = 1, which GetAll filters out. The storefront
        /// queries filter on TrangThai, not Xoa.
        /// </summary>
        public static bool Delete(long ID)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var sanphamobj = db.SAN_PHAM.Find(ID);
                    sanphamobj.Xoa = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Fills the caller's list depth-first. It adds the visible products of category ID, then
        /// calls itself for each child category whose MaLoaiCha is ID, each call with its own
        /// context. For example, category 1 with child 2 and grandchild 3 yields the products of 1,
        /// then 2, then 3. The caller must pass a non-null list, which is both changed in place and
        /// returned.
        /// </summary>
        public static List<SAN_PHAM> LaySanPhamTheoLoai(long ID, List<SAN_PHAM> ltSanPham)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var ltSanPham2 = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.IDLoaiSanPham == ID && w.TrangThai == 1).ToList();
                foreach (var item in ltSanPham2)
                {
                    ltSanPham.Add(item);
                }
                var ltLoaiSP = db.LOAI_SAN_PHAM.Where(w => w.MaLoaiCha == ID).ToList();
                if (ltLoaiSP.Count > 0)
                {
                    foreach (var item in ltLoaiSP)
                    {
                        // The return value is ignored. If a child call fails it returns null
                        // there, so that branch's products are missing while the outer call still
                        // returns the list.
                        LaySanPhamTheoLoai(item.ID, ltSanPham);
                    }
                }
                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                // Disposing in finally closes the context on success, on failure and after the
                // recursive calls alike.
                if (db != null) db.Dispose();
            }
        }

        /// <summary>
        /// Single throws when no visible row has this ID, and the catch turns that into null.
        /// LaySanPhamYeuThich relies on this null to skip hidden products.
        /// </summary>
        public static SAN_PHAM LaySanPhamTheoID(long ID)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Single(w => w.ID == ID && w.TrangThai == 1);
                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// Returns up to five visible products, newest NgayThem first.
        /// </summary>
        public static List<SAN_PHAM> LaySanPhamMoiNhat()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.TrangThai == 1).OrderByDescending(o => o.NgayThem).Take(5).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// First looks up the product's category without any TrangThai filter, so a hidden product
        /// still gets related items. An unknown ID makes Single throw, and the method returns null.
        /// The result is up to 12 visible products of that category in no set order, and it may
        /// include the product itself.
        /// </summary>
        public static List<SAN_PHAM> LaySanPhamLienQuan(long ID)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var IDLoai = db.SAN_PHAM.Single(s => s.ID == ID).IDLoaiSanPham;
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.IDLoaiSanPham == IDLoai && w.TrangThai == 1).Take(12).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        /// <summary>
        /// Returns up to five visible products with DacBiet == 1. There is no OrderBy, so the
        /// database decides which five come back.
        /// </summary>
        public static List<SAN_PHAM> LaySanPhamDacBiet()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.DacBiet == 1 && w.TrangThai == 1).Take(5).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// Adds a visible review (TrangThai 1) with a fixed title and both timestamps set to now.
        /// sosao and IDSP arrive as text; if either is not a valid number, Parse throws and the
        /// method returns false with nothing saved.
        /// </summary>
        public static bool DanhGia(string Ten, string Email, string NoiDung, string sosao, string IDSP)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var objDanhGia = new DANH_GIA();
                objDanhGia.NoiDung = NoiDung;
                objDanhGia.SoSao = int.Parse(sosao);
                objDanhGia.Ten = Ten;
                objDanhGia.Email = Email;
                objDanhGia.IDSanPham = long.Parse(IDSP);
                objDanhGia.NgayThem = DateTime.Now;
                objDanhGia.NgaySua = DateTime.Now;
                objDanhGia.TrangThai = 1;
                objDanhGia.TieuDe = "Tiêu đề";
                db.DANH_GIA.Add(objDanhGia);
                db.SaveChanges();

                return true;
            }
            catch (Exception)
            {

                return false;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        //tạo thông tin giỏ hàng
        public static string GenerateCartInfo(Dictionary<long, SAN_PHAM> Cart)
        {
            // Builds one HTML row per cart entry, treating each entry's SoLuong as the quantity in
            // the cart. The product name is HTML-encoded, while the ID and quantity are numbers
            // written directly. The remove icon calls the page's RemoveSP function with the
            // product ID.
            var builder = new System.Text.StringBuilder();
            long thanhtien;
            foreach (var item in Cart)
            {
                builder.Append("<div class='qc-row qc-row-item'>");
                builder.Append("<span class='qc-col-qty'>" + item.Value.SoLuong + "</span> ");
                builder.Append("<span class='qc-col-name'>");
                builder.Append("<a href='ChiTietSP.aspx?ID=" + item.Value.ID + "'>" + HttpUtility.HtmlEncode(item.Value.TenSanPham) + "</a>");
                builder.Append("</span> ");
                // The discount applies only while now is within NgayBatDau..NgayKetThuc, with both
                // ends inclusive. This test and the price formula must match TongThanhTienGioHang
                // so the rows add up to the shown total.
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    // For example, with DonGia 200000, GiamGia 15 and SoLuong 2: 200000 - 200000 *
                    // 15 / 100 = 170000, and times 2 gives 340000, shown as "340,000" with
                    // invariant comma grouping.
                    var giagiam = item.Value.DonGia - (item.Value.DonGia * item.Value.GiamGia / 100);
                    // The product is converted to a long through its text form, so Parse succeeds
                    // only when that text is a whole number.
                    thanhtien = long.Parse((giagiam * item.Value.SoLuong).ToString());
                    builder.Append("<span class='qc-col-price'>" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", thanhtien) + "</span>");
                }
                else
                {
                    thanhtien = item.Value.DonGia * item.Value.SoLuong;
                    // The "0,0" pattern always prints at least two digits, so a line total of 5
                    // shows as "05".
                    builder.Append("<span class='qc-col-price'>" + string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", thanhtien) + "</span> ");
                }
                builder.Append("<span onclick='RemoveSP(" + item.Value.ID + ")' class='qc-col-remove'>");
                builder.Append("<i class='fa fa-times fa-fw'></i>");
                builder.Append("</span>");
                builder.Append("</div>");
            }
            return builder.ToString();
        }
        //Tính tổng thành tiền
        public static long TongThanhTienGioHang(Dictionary<long, SAN_PHAM> Cart)
        {
            // An empty cart gives 0. Each entry adds its line total using the same discount rule
            // as GenerateCartInfo.
            long tong = 0;
            long thanhtien;
            foreach (var item in Cart)
            {
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    var giagiam = item.Value.DonGia - (item.Value.DonGia * item.Value.GiamGia / 100);
                    thanhtien = long.Parse((giagiam * item.Value.SoLuong).ToString());
                    tong += thanhtien;
                }
                else
                {
                    thanhtien = item.Value.DonGia * item.Value.SoLuong;
                    tong += thanhtien;
                }
            }
            return tong;
        }
        /// <summary>
        /// Inserts the new product and returns the ID the database assigned, which is read back
        /// from the entity after SaveChanges. A return of 0 means the insert failed.
        /// </summary>
        public static long Add(SAN_PHAM sanPham)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    db.SAN_PHAM.Add(sanPham);
                    db.SaveChanges();
                    return sanPham.ID;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        public static List<SAN_PHAM> LaySanPhamMuaNhieu()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                // Ranks products that have at least one invoice line by total sold value, summing
                // DonGia * SoLuong * (100 - GiamGia) / 100 per line: GiamGia is a percentage, as
                // in the cart. This query does not filter on TrangThai.
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.CHI_TIET_HD.Count > 0).OrderByDescending(o => o.CHI_TIET_HD.Sum(d => d.DonGia * d.SoLuong * (100 - d.GiamGia) / 100)).Take(12).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        //Sản phẩm khuyến mãi
        public static List<SAN_PHAM> LaySanPhamKhuyenMai()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                // Returns products whose discount is nonzero and whose date window contains now,
                // latest start first. Unlike most storefront queries there is no TrangThai filter,
                // so hidden products can appear.
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.GiamGia != 0 && w.NgayBatDau <= DateTime.Now && w.NgayKetThuc >= DateTime.Now).OrderByDescending(o => o.NgayBatDau).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        /// <summary>
        /// Turns the favourites of customer IDKH into products, in the order the favourite rows
        /// come back. A customer with no favourites gets an empty list, not null.
        /// </summary>
        public static List<SAN_PHAM> LaySanPhamYeuThich(long IDKH)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                var yeuthich = db.SAN_PHAM_YEU_THICH.Where(w => w.IDKH == IDKH).ToList();
                List<SAN_PHAM> ltSanPham = new List<SAN_PHAM>();
                foreach (var item in yeuthich)
                {
                    // Each favourite costs another context and query. Hidden products come back as
                    // null and are left out.
                    var sp = LaySanPhamTheoID(item.IDSanPham);
                    if (sp != null) ltSanPham.Add(sp);
                }

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }
        public static List<SAN_PHAM> TimKiemTheoTen(string Ten)
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                // Matches the name as a substring, with no Xoa or TrangThai filter, newest
                // NgayThem first. In LINQ to Entities, Contains is translated to a SQL LIKE
                // pattern.
                var ltSanPham = db.SAN_PHAM.Include("HINH_SAN_PHAM").Include("DANH_GIA").Where(w => w.TenSanPham.Contains(Ten)).OrderByDescending(o => o.NgayThem).ToList();

                return ltSanPham;
            }
            catch (Exception)
            {

                return null;
            }
            finally
            {
                if (db != null) db.Dispose();
            }
        }

        #endregion
    }
}
