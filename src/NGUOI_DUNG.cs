/*
 * Entity for one login account, holding its credentials, personal details and a numeric type id,
 * plus the BAI_VIET rows linked to it.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public partial class NGUOI_DUNG
    {
        public NGUOI_DUNG()
        {
            // Starting with an empty set lets new instances take related BAI_VIET items before
            // saving, without a null check.
            this.BAI_VIET = new HashSet<BAI_VIET>();
        }
    
        public long ID { get; set; }
        public string TenDangNhap { get; set; }
        public string MatKhau { get; set; }
        public string Email { get; set; }
        public string HoTen { get; set; }
        public System.DateTime NgaySinh { get; set; }
        public int GioiTinh { get; set; }
        public string DienThoai { get; set; }
        public string DiaChi { get; set; }
        public int IDLoaiNguoiDung { get; set; }
    
        public virtual ICollection<BAI_VIET> BAI_VIET { get; set; }
    }
}
