/*
 * Provides create, read, update and delete for LOAI_BAI_VIET, plus two helpers for the admin form.
 * GetCurrentOrdinal reports the highest ThuTu in use, and SelectNewsType renders every category as
 * an HTML select with one entry preselected. Every method opens its own context, and the write
 * methods return false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class LoaiBaiVietModels
    {
        public static List<LOAI_BAI_VIET> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_BAI_VIET.ToList();
            }
        }
        public static LOAI_BAI_VIET GetByID(int ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_BAI_VIET.Find(ID);
            }
        }
        public static bool Add(LOAI_BAI_VIET loaiBaiViet)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.LOAI_BAI_VIET.Add(loaiBaiViet);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool Update(LOAI_BAI_VIET loaiBaiViet)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Only Ten, MoTa and ThuTu are copied onto the stored row, and other
                    // properties of the argument are ignored. An unknown ID gives null from Find,
                    // and the update then fails with false.
                    var item = db.LOAI_BAI_VIET.Find(loaiBaiViet.ID);
                    item.Ten = loaiBaiViet.Ten;
                    item.MoTa = loaiBaiViet.MoTa;
                    item.ThuTu = loaiBaiViet.ThuTu;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static bool Delete(int ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // For an unknown ID, Remove is called on the null that Find returns and
                    // throws, so that case also returns false.
                    var item = db.LOAI_BAI_VIET.Find(ID);
                    db.LOAI_BAI_VIET.Remove(item);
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
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Max over an empty table throws, and the catch maps that to 0. Otherwise the
                    // largest ThuTu is returned; for example, rows with 1, 4 and 2 give 4.
                    return db.LOAI_BAI_VIET.Max(u => u.ThuTu);
                }
                catch (Exception)
                {
                    return 0;
                }
            }
        }
        /// <summary>
        /// With the default 0, an option is marked selected only if some category has ID 0;
        /// otherwise the browser shows the first one. Passing 3 marks the option with value 3.
        /// </summary>
        public static string SelectNewsType(int IDLoaiBaiViet = 0)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.Append("<select class='form-control' id='newsType' name='newsType'>");
            foreach (LOAI_BAI_VIET item in GetAll())
            {
                if (IDLoaiBaiViet == item.ID)
                    str.Append("<option selected=\"selected\" value='" + item.ID + "'>");
                else
                    str.Append("<option value='" + item.ID + "'>");
                str.Append(item.Ten);
                str.Append("</option>");
            }
            str.Append("</select>");

            return str.ToString();
        }
    }
}
