/*
 * Entity linking a customer to a product through their IDs, with navigation properties back to
 * both records.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;
namespace DraleLio
{
    public partial class SAN_PHAM_YEU_THICH
    {
        public long ID { get; set; }
        public long IDKH { get; set; }
        public long IDSanPham { get; set; }
    
        public virtual KHACH_HANG KHACH_HANG { get; set; }
        public virtual SAN_PHAM SAN_PHAM { get; set; }
    }
}
