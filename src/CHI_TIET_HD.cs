/*
 * Plain data class tying a HOA_DON and a SAN_PHAM through MaHD and IDSanPham, with DonGia as
 * double and SoLuong and GiamGia as int.
 */
namespace DraleLio
{
    public class CHI_TIET_HD
    {
        public long MaCT { get; set; }
        public long MaHD { get; set; }
        public long IDSanPham { get; set; }
        public double DonGia { get; set; }
        public int SoLuong { get; set; }
        public int GiamGia { get; set; }
    
        public virtual HOA_DON HOA_DON { get; set; }
        public virtual SAN_PHAM SAN_PHAM { get; set; }
    }
}
