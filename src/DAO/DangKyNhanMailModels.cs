/*
 * Returns the DANG_KY_NHAN_MAIL rows with TrangThai 1, the status that the signup code in CS and
 * DangKyTaiKhoan sets.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class DangKyNhanMailModels
    {
        public static List<DANG_KY_NHAN_MAIL> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.DANG_KY_NHAN_MAIL.Where(w => w.TrangThai == 1).ToList();
            }
        }
    }
}
