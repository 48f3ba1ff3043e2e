/*
 * Links one image file name in Hinh to a SAN_PHAM record through IDSanPham.
 */
namespace DraleLio
{
    public class HINH_SAN_PHAM
    {
        public long ID { get; set; }
        public long IDSanPham { get; set; }
        public string Hinh { get; set; }
    
        public virtual SAN_PHAM SAN_PHAM { get; set; }
    }
}
