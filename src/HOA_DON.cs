/*
 * Holds one order record with contact strings, an order date, an int status, a double total and a
 * payment-method string, plus its CHI_TIET_HD line items.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public class HOA_DON
    {
        public HOA_DON()
        {
            // Starting with an empty set lets callers add line items without a null check.
            this.CHI_TIET_HD = new HashSet<CHI_TIET_HD>();
        }
    
        public long MaHD { get; set; }
        /// <summary>
        /// Nullable, so an order row can carry no MaKH value.
        /// </summary>
        public Nullable<long> MaKH { get; set; }
        public System.DateTime NgayDat { get; set; }
        public string HoTen { get; set; }
        public string Email { get; set; }
        public string DienThoai { get; set; }
        public string DiaChi { get; set; }
        public int TrangThai { get; set; }
        public string GhiChu { get; set; }
        public double ThanhTien { get; set; }
        public string PhuongThucThanhThoan { get; set; }
    
        public virtual ICollection<CHI_TIET_HD> CHI_TIET_HD { get; set; }
    }
}
