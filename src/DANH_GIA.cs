/*
 * Holds one rating entry: name, email, title, text, SoSao stars, status, creation time and an edit
 * time that stays null until set. The entry is linked to its product through IDSanPham and the
 * virtual SAN_PHAM navigation property.
 */
namespace DraleLio
{
    using System;
    
    public class DANH_GIA
    {
        public long ID { get; set; }
        public string Ten { get; set; }
        public string Email { get; set; }
        public string TieuDe { get; set; }
        public string NoiDung { get; set; }
        public int SoSao { get; set; }
        public int TrangThai { get; set; }
        public System.DateTime NgayThem { get; set; }
        public Nullable<System.DateTime> NgaySua { get; set; }
        public long IDSanPham { get; set; }
    
        public virtual SAN_PHAM SAN_PHAM { get; set; }
    }
}
