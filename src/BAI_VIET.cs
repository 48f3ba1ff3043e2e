/*
 * Plain data class with no logic: scalar columns plus two virtual navigation properties,
 * LOAI_BAI_VIET and NGUOI_DUNG, that sit beside the IDLoaiBaiViet and NguoiTao values.
 */
namespace DraleLio
{
    using System;
    
    public class BAI_VIET
    {
        public long ID { get; set; }
        public string TieuDe { get; set; }
        public string NoiDungTomTat { get; set; }
        public string NoiDungChiTiet { get; set; }
        public int TrangThai { get; set; }
        public System.DateTime NgayTao { get; set; }
        public string Hinh { get; set; }
        public long NguoiTao { get; set; }
        public int IDLoaiBaiViet { get; set; }
    
        public virtual LOAI_BAI_VIET LOAI_BAI_VIET { get; set; }
        public virtual NGUOI_DUNG NGUOI_DUNG { get; set; }
    }
}
