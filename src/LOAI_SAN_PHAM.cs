/*
 * Holds one SAN_PHAM category record: a name, a description, an int status, a creation date, an
 * optional edit date, three meta text fields, a required MaLoaiCha long, an optional DacBiet int
 * and an image path, plus its SAN_PHAM collection.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public class LOAI_SAN_PHAM
    {
        public LOAI_SAN_PHAM()
        {
            // Starts empty so products can be attached without a null check.
            this.SAN_PHAM = new HashSet<SAN_PHAM>();
        }
    
        public long ID { get; set; }
        public string TenLoai { get; set; }
        public string MoTa { get; set; }
        public int TrangThai { get; set; }
        public System.DateTime NgayTao { get; set; }
        public Nullable<System.DateTime> NgaySua { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyword { get; set; }
        public long MaLoaiCha { get; set; }
        public Nullable<int> DacBiet { get; set; }
        public string HinhAnh { get; set; }
    
        public virtual ICollection<SAN_PHAM> SAN_PHAM { get; set; }
    }
}
