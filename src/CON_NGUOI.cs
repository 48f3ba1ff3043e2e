/*
 * Plain data class with no logic: string fields Ten, Ho, DiaChi, SoDienThoai and Email, plus
 * Nullable NgaySinh, GioiTinh and three ID fields paired with the virtual PHUONG_XA, QUAN_HUYEN
 * and TINH_THANH properties.
 */
namespace DraleLio
{
    using System;
    
    public class CON_NGUOI
    {
        public long ID { get; set; }
        public string Ten { get; set; }
        public string Ho { get; set; }
        /// <summary>
        /// Nullable lets these stay null when unset instead of defaulting to a date or zero.
        /// </summary>
        public Nullable<System.DateTime> NgaySinh { get; set; }
        public Nullable<int> GioiTinh { get; set; }
        public string DiaChi { get; set; }
        public string SoDienThoai { get; set; }
        public string Email { get; set; }
        public Nullable<long> IDTinhThanh { get; set; }
        public Nullable<long> IDQuanHuyen { get; set; }
        public Nullable<long> IDPhuongXa { get; set; }
    
        public virtual PHUONG_XA PHUONG_XA { get; set; }
        public virtual QUAN_HUYEN QUAN_HUYEN { get; set; }
        public virtual TINH_THANH TINH_THANH { get; set; }
    }
}
