/*
 * Lists, adds, edits, toggles and removes slideshow entries (SLIDESHOW), each call on its own
 * IxlaTroEntities context that is disposed before returning. Writes return false instead of
 * throwing when anything fails, and GetCurrentOrdinal reports the highest ThuTu in use, or 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class SlideShowModels
    {
        /// <summary>
        /// No ordering is applied, so rows come back in whatever order the database returns, not by
        /// ThuTu.
        /// </summary>
        public static List<SLIDESHOW> GetAll()
        {
            using (var db = new IxlaTroEntities())
            {
                return db.SLIDESHOWs.ToList();
            }
        }
        public static SLIDESHOW GetByID(long ID)
        {
            using (var db = new IxlaTroEntities())
            {
                return db.SLIDESHOWs.Find(ID);
            }
        }

        public static bool Add(SLIDESHOW slideShow)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    db.SLIDESHOWs.Add(slideShow);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool Update(SLIDESHOW slideShow)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    // An unknown ID gives null here, the assignments below then throw, and the
                    // method returns false.
                    var obj = db.SLIDESHOWs.Find(slideShow.ID);
                    obj.HinhAnh = slideShow.HinhAnh;
                    obj.Link = slideShow.Link;
                    obj.MoTa = slideShow.MoTa;
                    obj.ThuTu = slideShow.ThuTu;
                    obj.TieuDe = slideShow.TieuDe;
                    obj.TrangThai = slideShow.TrangThai;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool UpdateStatus(long ID, int Status)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var obj = db.SLIDESHOWs.Find(ID);
                    // Status 1 becomes 0 and 0 becomes 1. Any other value is stored as 1 minus it;
                    // for example, 2 becomes -1.
                    obj.TrangThai = 1 - Status;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        public static bool Delete(long ID)
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    var obj = db.SLIDESHOWs.Find(ID);
                    // If Find returned null for an unknown ID, Remove throws and the method
                    // returns false.
                    db.SLIDESHOWs.Remove(obj);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static int GetCurrentOrdinal()
        {
            using (var db = new IxlaTroEntities())
            {
                try
                {
                    // On an empty table the maximum is null and cannot become an int, so the query
                    // throws and the catch returns 0.
                    var max = db.SLIDESHOWs.Max(u => u.ThuTu);
                    return max;
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }

    }
}
