/*
 * Loads the CHI_TIET_HD rows whose MaHD equals ID, with SAN_PHAM included before the context is
 * disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class ChiTietHDModels
    {
        public static List<CHI_TIET_HD> GetByOrderID(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.CHI_TIET_HD.Include("SAN_PHAM").Where(u => u.MaHD == ID).ToList();
            }
        }
    }
}
