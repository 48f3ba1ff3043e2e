/*
 * Static data access for BAI_VIET rows. Each method opens its own IxlaTroEntities context and
 * disposes it before returning, so related rows must be included up front. Write methods catch
 * every exception and report it as false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class BaiVietModels
    {
        public static List<BAI_VIET> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // Newest first by descending ID. The NGUOI_DUNG and LOAI_BAI_VIET includes load
                // those rows before the context is disposed.
                return db.BAI_VIET.Include("NGUOI_DUNG").Include("LOAI_BAI_VIET").OrderByDescending(u => u.ID).ToList();
            }
        }
        public static BAI_VIET GetByID(int ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // The int is widened to the long key. Find returns null when no row matches.
                return db.BAI_VIET.Find((long)ID);
            }
        }
        public static bool Add(BAI_VIET baiViet)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.BAI_VIET.Add(baiViet);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool Update(BAI_VIET baiViet)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Only these five fields are copied; TrangThai and the rest keep their stored
                    // values. An unknown ID leaves entity null, the assignment throws, and the
                    // method returns false.
                    var entity = db.BAI_VIET.Find(baiViet.ID);
                    entity.Hinh = baiViet.Hinh;
                    entity.IDLoaiBaiViet = baiViet.IDLoaiBaiViet;
                    entity.NoiDungChiTiet = baiViet.NoiDungChiTiet;
                    entity.NoiDungTomTat = baiViet.NoiDungTomTat;
                    entity.TieuDe = baiViet.TieuDe;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool UpdateStatus(int ID, byte Status)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    var entity = db.BAI_VIET.Find((long)ID);
                    // Status is the current state passed in by the caller, and the row is set to
                    // the opposite: 1 becomes 0, while 0 or any other value becomes 1.
                    if (Status == 1)
                        entity.TrangThai = 0;
                    else
                        entity.TrangThai = 1;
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
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // An unknown ID gives null here; Remove then throws and the method returns
                    // false.
                    BAI_VIET entity = db.BAI_VIET.Find(ID);
                    db.BAI_VIET.Remove(entity);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
    }
}
