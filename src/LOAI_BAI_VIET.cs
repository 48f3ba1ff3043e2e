/*
 * Holds one BAI_VIET category record: an int ID, a name, a description, an int ThuTu and the
 * BAI_VIET items grouped under it.
 */
namespace DraleLio
{
    using System.Collections.Generic;
    
    public class LOAI_BAI_VIET
    {
        public LOAI_BAI_VIET()
        {
            this.BAI_VIET = new HashSet<BAI_VIET>();
        }
    
        public int ID { get; set; }
        public string Ten { get; set; }
        public string MoTa { get; set; }
        public int ThuTu { get; set; }
    
        public virtual ICollection<BAI_VIET> BAI_VIET { get; set; }
    }
}
