/*
 * Reads and writes HOA_DON rows through a fresh IxlaTroEntities context that is opened and
 * disposed inside each static method, so no context or tracked state is shared between calls.
 * Write methods report success as a bool and turn any exception into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class HoaDonModels
    {
        public static List<HOA_DON> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // Rows come back ordered by MaHD from highest to lowest, and they are fully loaded
                // before the context is disposed.
                return db.HOA_DON.OrderByDescending(u => u.MaHD).ToList();
            }
        }
        public static HOA_DON GetByID(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.HOA_DON.Find(ID);
            }
        }
        public static bool Add(HOA_DON hoaDon)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.HOA_DON.Add(hoaDon);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool UpdateStatus(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Find yields null for an unknown ID, so the next line then throws and the
                    // catch returns false. TrangThai is always set to 1 here, whatever its current
                    // value.
                    var hoaDon = db.HOA_DON.Find(ID);
                    hoaDon.TrangThai = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static List<HOA_DON> GetByIDKH(long IDKH)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.HOA_DON.Where(w => w.MaKH == IDKH).ToList();
            }
        }
    }
}
