/*
 * Entity for one place under a QUAN_HUYEN, linked by IDQuanHuyen and its navigation property, with
 * related CON_NGUOI rows.
 */
namespace DraleLio
{
    using System;
    using System.Collections.Generic;
    
    public partial class PHUONG_XA
    {
        public PHUONG_XA()
        {
            // A non-null empty set lets CON_NGUOI be added before the entity is saved.
            this.CON_NGUOI = new HashSet<CON_NGUOI>();
        }
    
        public long ID { get; set; }
        public string TenPhuongXa { get; set; }
        public string Type { get; set; }
        public string ToaDo { get; set; }
        public long IDQuanHuyen { get; set; }
    
        public virtual ICollection<CON_NGUOI> CON_NGUOI { get; set; }
        public virtual QUAN_HUYEN QUAN_HUYEN { get; set; }
    }
}
