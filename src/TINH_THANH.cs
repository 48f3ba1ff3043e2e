/*
 * Holds an ID, TenTinhThanh and Loai, plus virtual collections linking to related CON_NGUOI and
 * QUAN_HUYEN records.
 */
namespace DraleLio
{
    using System.Collections.Generic;
    
    public partial class TINH_THANH
    {
        public TINH_THANH()
        {
            // Starting both collections empty lets new instances add related items without null
            // checks.
            this.CON_NGUOI = new HashSet<CON_NGUOI>();
            this.QUAN_HUYEN = new HashSet<QUAN_HUYEN>();
        }
    
        public long ID { get; set; }
        public string TenTinhThanh { get; set; }
        public string Loai { get; set; }
    
        public virtual ICollection<CON_NGUOI> CON_NGUOI { get; set; }
        public virtual ICollection<QUAN_HUYEN> QUAN_HUYEN { get; set; }
    }
}
