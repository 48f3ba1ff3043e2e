namespace DraleLio.DAO
{
    using System;
    
    public partial class NGUOI_DUNG
    {
        public int ID { get; set; }
        public string TenDangNhap { get; set; }
        public string MatKhau { get; set; }
        public int IDLoaiNguoiDung { get; set; }
        public string HoTen { get; set; }
        public string DiaChi { get; set; }
        public Nullable<System.DateTime> NgaySinh { get; set; }
        public string DienThoai { get; set; }
        public string Email { get; set; }
        public Nullable<byte> GioiTinh { get; set; }
    }
}
