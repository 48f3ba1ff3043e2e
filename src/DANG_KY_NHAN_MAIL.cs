/*
 * Holds one newsletter subscription row; TrangThai 1 marks it for DangKyNhanMailModels.GetAll.
 */
namespace DraleLio
{
    public class DANG_KY_NHAN_MAIL
    {
        public long ID { get; set; }
        public string Email { get; set; }
        public string HoTen { get; set; }
        public string DiaChi { get; set; }
        public int TrangThai { get; set; }
    }
}
