/*
 * Implements the JSON service by calling the DAO models and copying each result into new entity
 * objects. Each copy holds only the fields and child lists set here, so the JSON carries just
 * those. IDs arrive as strings and go through long.Parse, which throws on non-numeric text.
 * ChoPhepXem and SessionServiceHandler limit the two order operations to the session's customer.
 */
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel.Web;
using System.Web;
using System.Web.SessionState;
using DraleLio.DAO;

namespace DraleLio.ixlaTroSer
{
    public class ixlaTroServices : IeMartServices
    {
        public List<SAN_PHAM> LaySanPhamTheoLoai(string ID)
        {
            List<SAN_PHAM> listSP = new List<SAN_PHAM>();
            List<SAN_PHAM> listSPTheoLoai = SanPhamModels.LaySanPhamTheoLoai(long.Parse(ID), new List<SAN_PHAM>());
            List<LOAI_SAN_PHAM> listLoaiSp = new List<LOAI_SAN_PHAM>();

            foreach (SAN_PHAM item in listSPTheoLoai)
            {
                List<HINH_SAN_PHAM> hinhSanPham = new List<HINH_SAN_PHAM>();
                SAN_PHAM itemSP = new SAN_PHAM();
                // Each image is copied into a new HINH_SAN_PHAM with only Hinh, ID and IDSanPham
                // set.
                foreach (HINH_SAN_PHAM itemHinh in item.HINH_SAN_PHAM)
                {
                    HINH_SAN_PHAM test1 = new HINH_SAN_PHAM();
                    test1.Hinh = itemHinh.Hinh;
                    test1.ID = itemHinh.ID;
                    test1.IDSanPham = itemHinh.IDSanPham;
                    hinhSanPham.Add(test1);
                    // The list is attached only when the product has at least one image; otherwise
                    // itemSP keeps the HINH_SAN_PHAM a new SAN_PHAM starts with.
                    itemSP.HINH_SAN_PHAM = hinhSanPham;
                }
                // Only these fields are copied, so products in this list carry images but no
                // reviews.
                itemSP.DonGia = item.DonGia;
                itemSP.GiamGia = item.GiamGia;
                itemSP.ID = item.ID;
                itemSP.IDLoaiSanPham = item.IDLoaiSanPham;
                itemSP.MetaDescription = item.MetaDescription;
                itemSP.MetaKeyword = item.MetaKeyword;
                itemSP.MetaTitle = item.MetaTitle;
                itemSP.MoTaChiTiet = item.MoTaChiTiet;
                itemSP.MoTaTomTat = item.MoTaTomTat;
                itemSP.NgayBatDau = item.NgayBatDau;
                itemSP.NgayKetThuc = item.NgayKetThuc;
                itemSP.NgaySua = item.NgaySua;
                itemSP.NgayThem = item.NgayThem;
                itemSP.SoLuong = item.SoLuong;
                itemSP.TenSanPham = item.TenSanPham;
                itemSP.ThuongHieu = item.ThuongHieu;
                itemSP.TrangThai = item.TrangThai;
                listSP.Add(itemSP);
            }
            return listSP;
        }
        public SAN_PHAM LaySanPhamTheoID(string ID)
        {
            SAN_PHAM sp = SanPhamModels.LaySanPhamTheoID(long.Parse(ID));
            List<HINH_SAN_PHAM> hinhSanPham = new List<HINH_SAN_PHAM>();
            SAN_PHAM itemSP = new SAN_PHAM();

            // The single-product copy carries both images and reviews, unlike the per-category
            // list.
            foreach (HINH_SAN_PHAM itemHinh in sp.HINH_SAN_PHAM)
            {
                HINH_SAN_PHAM test1 = new HINH_SAN_PHAM();
                test1.Hinh = itemHinh.Hinh;
                test1.ID = itemHinh.ID;
                test1.IDSanPham = itemHinh.IDSanPham;
                hinhSanPham.Add(test1);
            }
            itemSP.HINH_SAN_PHAM = hinhSanPham;

            List<DANH_GIA> dsDanhGia = new List<DANH_GIA>();
            // Each review is copied field by field without its link back to the product.
            foreach (DANH_GIA itemDanhGia in sp.DANH_GIA)
            {
                DANH_GIA itemDG = new DANH_GIA();
                itemDG.SoSao = itemDanhGia.SoSao;
                itemDG.Ten = itemDanhGia.Ten;
                itemDG.TieuDe = itemDanhGia.TieuDe;
                itemDG.TrangThai = itemDanhGia.TrangThai;
                itemDG.NoiDung = itemDanhGia.NoiDung;
                itemDG.NgayThem = itemDanhGia.NgayThem;
                itemDG.NgaySua = itemDanhGia.NgaySua;
                itemDG.IDSanPham = itemDanhGia.IDSanPham;
                itemDG.ID = itemDanhGia.ID;
                itemDG.Email = itemDanhGia.Email;
                dsDanhGia.Add(itemDG);
            }
            itemSP.DANH_GIA = dsDanhGia;
            itemSP.DonGia = sp.DonGia;
            itemSP.GiamGia = sp.GiamGia;
            itemSP.ID = sp.ID;
            itemSP.IDLoaiSanPham = sp.IDLoaiSanPham;
            itemSP.MetaDescription = sp.MetaDescription;
            itemSP.MetaKeyword = sp.MetaKeyword;
            itemSP.MetaTitle = sp.MetaTitle;
            itemSP.MoTaChiTiet = sp.MoTaChiTiet;
            itemSP.MoTaTomTat = sp.MoTaTomTat;
            itemSP.NgayBatDau = sp.NgayBatDau;
            itemSP.NgayKetThuc = sp.NgayKetThuc;
            itemSP.NgaySua = sp.NgaySua;
            itemSP.NgayThem = sp.NgayThem;
            itemSP.SoLuong = sp.SoLuong;
            itemSP.TenSanPham = sp.TenSanPham;
            itemSP.ThuongHieu = sp.ThuongHieu;
            itemSP.TrangThai = sp.TrangThai;

            return itemSP;

        }
        public List<LOAI_SAN_PHAM> LayMenuLoaiSanPham()
        {
            List<LOAI_SAN_PHAM> dsLoaiSanPham = new List<LOAI_SAN_PHAM>();
            // Returns the flat list with MaLoaiCha on each entry, leaving nesting to the caller.
            List<LOAI_SAN_PHAM> dsLoaiSanPhamGoc = LoaiSanPhamModels.LayLoaiSanPham();
            LOAI_SAN_PHAM itemTemp;
            foreach (LOAI_SAN_PHAM item in dsLoaiSanPhamGoc)
            {
                itemTemp = new LOAI_SAN_PHAM();
                itemTemp.DacBiet = item.DacBiet;
                itemTemp.ID = item.ID;
                itemTemp.MaLoaiCha = item.MaLoaiCha;
                itemTemp.MetaDescription = item.MetaDescription;
                itemTemp.MetaKeyword = item.MetaKeyword;
                itemTemp.MetaTitle = item.MetaTitle;
                itemTemp.MoTa = item.MoTa;
                itemTemp.NgaySua = item.NgaySua;
                itemTemp.NgayTao = item.NgayTao;
                itemTemp.TenLoai = item.TenLoai;
                itemTemp.TrangThai = item.TrangThai;
                dsLoaiSanPham.Add(itemTemp);
            }

            return dsLoaiSanPham;
        }
        public List<BAI_VIET> LayDanhSachBaiViet()
        {
            // Posts arrive newest first with default Hinh filled in, and the copy leaves out the
            // author NGUOI_DUNG.
            List<BAI_VIET> dsBaiVietGoc = TinTucModels.LayTatCaBaiViet();
            List<BAI_VIET> dsBaiVietNew = new List<BAI_VIET>();
            foreach (BAI_VIET item in dsBaiVietGoc)
            {
                dsBaiVietNew.Add(new BAI_VIET()
                {
                    Hinh = item.Hinh,
                    IDLoaiBaiViet = item.IDLoaiBaiViet,
                    NgayTao = item.NgayTao,
                    NguoiTao = item.NguoiTao,
                    NoiDungChiTiet = item.NoiDungChiTiet,
                    NoiDungTomTat = item.NoiDungTomTat,
                    TieuDe = item.TieuDe,
                    TrangThai = item.TrangThai,
                    ID = item.ID
                });
            }
            return dsBaiVietNew;

        }
        public string SoSaoTheoIDSP(string ID)
        {
            SAN_PHAM sp = SanPhamModels.LaySanPhamTheoID(long.Parse(ID));
            // Returns the rating HTML from Utils.GenerateRation as the string result.
            return Utils.GenerateRation(sp.DANH_GIA.ToList());
        }
        public List<HOA_DON> LayDanhSachDonHangTheoKhachHang(string ID)
        {
            List<HOA_DON> listResult = new List<HOA_DON>();
            // When called through SessionServiceHandler, ChoPhepXem has already matched this
            // customer ID to the session user.
            List<HOA_DON> listGoc = HoaDonModels.GetByIDKH(long.Parse(ID));
            HOA_DON itemTemp;
            foreach (HOA_DON item in listGoc)
            {
                itemTemp = new HOA_DON()
                {
                    DiaChi = item.DiaChi,
                    DienThoai = item.DienThoai,
                    Email = item.Email,
                    GhiChu = item.GhiChu,
                    HoTen = item.HoTen,
                    MaHD = item.MaHD,
                    MaKH = item.MaKH,
                    NgayDat = item.NgayDat,
                    PhuongThucThanhThoan = item.PhuongThucThanhThoan,
                    ThanhTien = item.ThanhTien,
                    TrangThai = item.TrangThai
                };
                listResult.Add(itemTemp);
            }
            return listResult;
        }
        public List<CHI_TIET_HD> LayChiTietHDTheoMaHD(string ID)
        {
            List<CHI_TIET_HD> listResult = new List<CHI_TIET_HD>();
            List<CHI_TIET_HD> listGoc = ChiTietHDModels.GetByOrderID(long.Parse(ID));
            SAN_PHAM itemSP, itemSP1;
            CHI_TIET_HD itemTemp;
            foreach (CHI_TIET_HD item in listGoc)
            {
                // Looks up each line's product and sends only its name in a new SAN_PHAM.
                itemSP = SanPhamModels.GetByID(item.IDSanPham);
                itemSP1 = new SAN_PHAM();
                itemSP1.TenSanPham = itemSP.TenSanPham;
                itemTemp = new CHI_TIET_HD()
                {
                    DonGia = item.DonGia,
                    GiamGia = item.GiamGia,
                    IDSanPham = item.IDSanPham,
                    MaCT = item.MaCT,
                    MaHD = item.MaHD,
                    SoLuong = item.SoLuong,
                    SAN_PHAM = itemSP1
                };
                listResult.Add(itemTemp);
            }

            return listResult;
        }
        /// <summary>
        /// Orders and their lines are shown only to the signed-in customer who placed them; the
        /// other operations are open to all. Mono runs the service without the ASP.NET session, so
        /// SessionServiceHandler asks this before the service runs.
        /// </summary>
        public static bool ChoPhepXem(HttpContext context)
        {
            // PathInfo "/LayChiTietHDTheoMaHD/42" splits into "", "LayChiTietHDTheoMaHD" and "42":
            // three parts, the operation name at index 1 and the ID at index 2.
            string[] parts = context.Request.PathInfo.Split('/');
            long? maKH;
            if (parts.Length == 3 && parts[1] == "LayDanhSachDonHangTheoKhachHang")
                maKH = long.Parse(parts[2]);
            else if (parts.Length == 3 && parts[1] == "LayChiTietHDTheoMaHD")
            {
                // An unknown order leaves maKH null, and a null maKH never equals a customer ID,
                // so the request is refused.
                HOA_DON hoaDon = HoaDonModels.GetByID(long.Parse(parts[2]));
                maKH = hoaDon == null ? null : hoaDon.MaKH;
            }
            else
                return true;
            KHACH_HANG kh = context.Session["User"] as KHACH_HANG;
            // With no KHACH_HANG in session, either order operation returns false.
            return kh != null && kh.ID == maKH;
        }
    }

    /// <summary>
    /// Runs the service's own handler with the session loaded read-only (Global.asax puts it in
    /// place), and answers 403 to a request ixlaTroServices.ChoPhepXem refuses.
    /// </summary>
    public class SessionServiceHandler : IHttpHandler, IReadOnlySessionState
    {
        private readonly IHttpHandler service;
        public SessionServiceHandler(IHttpHandler service) { this.service = service; }
        /// <summary>
        /// false makes ASP.NET create a new wrapper for each request instead of reusing this one.
        /// </summary>
        public bool IsReusable { get { return false; } }
        public void ProcessRequest(HttpContext context)
        {
            if (ixlaTroServices.ChoPhepXem(context))
                service.ProcessRequest(context);
            else
                context.Response.StatusCode = 403;
        }
    }
}
