/*
 * Links one file name to a product id and exposes the linked SAN_PHAM through a virtual property.
 */
using DraleLio.DAO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public class UPLOAD
    {
        public long ID { get; set; }
        public long IDSanPham { get; set; }
        public string TenFile { get; set; }
        public virtual SAN_PHAM SAN_PHAM { get; set; }
    }
}
