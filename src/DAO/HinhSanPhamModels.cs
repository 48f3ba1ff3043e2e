/*
 * Static access to HINH_SAN_PHAM rows, looked up by ID or by IDSanPham, each call using its own
 * short-lived context. Add stages every image and saves once, so a failing row makes the whole
 * batch fail and return false. Delete also removes the image file, built from urlRoot plus the
 * stored Hinh, before it removes the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class HinhSanPhamModels
    {
        public static bool Add(List<HINH_SAN_PHAM> lstImage)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    foreach (var item in lstImage)
                    {
                        db.HINH_SAN_PHAM.Add(item);
                    }
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool Delete(long ID, string urlRoot)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    HINH_SAN_PHAM entity = db.HINH_SAN_PHAM.Find(ID);
                    // The file is deleted before SaveChanges, so if the save then fails the row
                    // stays while the file is gone. An unknown ID makes entity null, this line
                    // throws, and the method returns false.
                    Utils.DeleteFile(urlRoot + entity.Hinh);
                    db.HINH_SAN_PHAM.Remove(entity);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static List<HINH_SAN_PHAM> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.HINH_SAN_PHAM.ToList();
            }
        }
        public static HINH_SAN_PHAM GetByID(int ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // The int is widened to the long key; the result is null when nothing matches.
                return db.HINH_SAN_PHAM.Find((long)ID);
            }
        }
        public static List<HINH_SAN_PHAM> GetByIDProduct(long IDSanPham)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.HINH_SAN_PHAM.Where(u => u.IDSanPham == IDSanPham).ToList();
            }
        }
        public static HINH_SAN_PHAM GetTop1ByIDProduct(long IDSanPham)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // No ordering is applied, so the image returned is whichever row the database
                // yields first, or null when the product has none.
                return db.HINH_SAN_PHAM.Where(u => u.IDSanPham == IDSanPham).FirstOrDefault();
            }
        }
        public static int GetQuatityImage(long IDSanPham)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // Returns 0 for a product with no images.
                return db.HINH_SAN_PHAM.Where(u => u.IDSanPham == IDSanPham).ToList().Count();
            }
        }
    }
}
