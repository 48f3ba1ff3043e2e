/*
 * Holds one customer record with login, password, contact and profile strings, an optional birth
 * date and int gender, and a required group ID with its NHOM_KHACH_HANG navigation. It also holds
 * a SAN_PHAM_YEU_THICH collection.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public class KHACH_HANG
    {
        public KHACH_HANG()
        {
            // The collection starts empty rather than null, so items can be added directly.
            this.SAN_PHAM_YEU_THICH = new HashSet<SAN_PHAM_YEU_THICH>();
        }
    
        public long ID { get; set; }
        public long IDNhomKhachHang { get; set; }
        public string TenDangNhap { get; set; }
        public string MatKhau { get; set; }
        public string Email { get; set; }
        public string HoTen { get; set; }
        public Nullable<System.DateTime> NgaySinh { get; set; }
        public Nullable<int> GioiTinh { get; set; }
        public string DienThoai { get; set; }
        public string DiaChi { get; set; }
    
        public virtual NHOM_KHACH_HANG NHOM_KHACH_HANG { get; set; }
        public virtual ICollection<SAN_PHAM_YEU_THICH> SAN_PHAM_YEU_THICH { get; set; }
    }
}
