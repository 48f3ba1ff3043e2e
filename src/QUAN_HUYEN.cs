/*
 * Entity for one place under a TINH_THANH, linked by IDTinhThanh, that groups PHUONG_XA entries
 * and related CON_NGUOI rows.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public partial class QUAN_HUYEN
    {
        public QUAN_HUYEN()
        {
            // Both collections start empty so new instances can take children before saving,
            // without null checks.
            this.CON_NGUOI = new HashSet<CON_NGUOI>();
            this.PHUONG_XA = new HashSet<PHUONG_XA>();
        }
    
        public long ID { get; set; }
        public string TenQuanHuyen { get; set; }
        public string Type { get; set; }
        public string ToaDo { get; set; }
        public long IDTinhThanh { get; set; }
    
        public virtual ICollection<CON_NGUOI> CON_NGUOI { get; set; }
        public virtual ICollection<PHUONG_XA> PHUONG_XA { get; set; }
        public virtual TINH_THANH TINH_THANH { get; set; }
    }
}
