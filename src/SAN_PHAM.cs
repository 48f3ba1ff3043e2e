/*
 * Product entity whose properties hold stock, price, discount and descriptive fields, with
 * navigation collections for related records. The comparison page computes the discount amount as
 * DonGia * GiamGia / 100, and shows it only while the current time falls between NgayBatDau and
 * NgayKetThuc.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public partial class SAN_PHAM
    {
        /// <summary>
        /// Starts every navigation collection as an empty HashSet, so a newly constructed product
        /// can be enumerated or added to without null checks.
        /// </summary>
        public SAN_PHAM()
        {
            this.CHI_TIET_HD = new HashSet<CHI_TIET_HD>();
            this.DANH_GIA = new HashSet<DANH_GIA>();
            this.HINH_SAN_PHAM = new HashSet<HINH_SAN_PHAM>();
            this.SAN_PHAM_YEU_THICH = new HashSet<SAN_PHAM_YEU_THICH>();
            this.UPLOADs = new HashSet<UPLOAD>();
        }
    
        public long ID { get; set; }
        public string TenSanPham { get; set; }
        public string MoTaTomTat { get; set; }
        public string MoTaChiTiet { get; set; }
        public string ThongTinThem { get; set; }
        public int SoLuong { get; set; }
        public long DonGia { get; set; }
        /// <summary>
        /// Read as a percentage of DonGia. For example, DonGia 200000 with GiamGia 10 gives a
        /// discount amount of 20000.
        /// </summary>
        public Nullable<int> GiamGia { get; set; }
        public Nullable<System.DateTime> NgayBatDau { get; set; }
        public Nullable<System.DateTime> NgayKetThuc { get; set; }
        public int TrangThai { get; set; }
        public string ThuongHieu { get; set; }
        public System.DateTime NgayThem { get; set; }
        public Nullable<System.DateTime> NgaySua { get; set; }
        public Nullable<int> DacBiet { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyword { get; set; }
        public Nullable<int> Xoa { get; set; }
        public long IDLoaiSanPham { get; set; }
    
        public virtual ICollection<CHI_TIET_HD> CHI_TIET_HD { get; set; }
        public virtual ICollection<DANH_GIA> DANH_GIA { get; set; }
        public virtual ICollection<HINH_SAN_PHAM> HINH_SAN_PHAM { get; set; }
        public virtual LOAI_SAN_PHAM LOAI_SAN_PHAM { get; set; }
        public virtual ICollection<SAN_PHAM_YEU_THICH> SAN_PHAM_YEU_THICH { get; set; }
        public virtual ICollection<UPLOAD> UPLOADs { get; set; }
    }
}
