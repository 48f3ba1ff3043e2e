/*
 * Entity for a named group with a description and meta fields, which owns a collection of
 * KHACH_HANG.
 */
namespace DraleLio
{
    using System.Collections.Generic;
    
    public partial class NHOM_KHACH_HANG
    {
        public NHOM_KHACH_HANG()
        {
            // An empty set keeps the collection non-null on freshly constructed instances.
            this.KHACH_HANG = new HashSet<KHACH_HANG>();
        }
    
        public long ID { get; set; }
        public string TenNhom { get; set; }
        public string MoTa { get; set; }
        public string MetaTitle { get; set; }
        public string MetaDescription { get; set; }
        public string MetaKeyword { get; set; }
    
        public virtual ICollection<KHACH_HANG> KHACH_HANG { get; set; }
    }
}
