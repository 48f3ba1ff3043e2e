/*
 * Manages the LOAI_SAN_PHAM category tree, in which MaLoaiCha holds the parent's ID and 0 marks a
 * top-level category. Besides single-row reads and writes, it renders the tree as HTML select
 * options. The public ShowSelect methods walk the root categories from GetParent and recurse
 * through the non-root list from GetChild, indenting each level. Other readers return the
 * categories flagged for listing or for the home page, and the related categories for a given
 * category. Each method opens and disposes its own context, and most writes swallow exceptions
 * into false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class LoaiSanPhamModels
    {
        public static List<LOAI_SAN_PHAM> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_SAN_PHAM.ToList();
            }
        }
        public static bool Update(LOAI_SAN_PHAM loaiSanPham)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Every editable column is copied from the argument, including NgayTao and
                    // HinhAnh, while NgaySua is stamped with the server's local time. An unknown
                    // ID makes Find return null, and the method then returns false.
                    var item = db.LOAI_SAN_PHAM.Find(loaiSanPham.ID);
                    item.DacBiet = loaiSanPham.DacBiet;
                    item.MaLoaiCha = loaiSanPham.MaLoaiCha;
                    item.MetaDescription = loaiSanPham.MetaDescription;
                    item.MetaKeyword = loaiSanPham.MetaKeyword;
                    item.MetaTitle = loaiSanPham.MetaTitle;
                    item.MoTa = loaiSanPham.MoTa;
                    item.NgaySua = DateTime.Now;
                    item.NgayTao = loaiSanPham.NgayTao;
                    item.TenLoai = loaiSanPham.TenLoai;
                    item.TrangThai = loaiSanPham.TrangThai;
                    item.HinhAnh = loaiSanPham.HinhAnh;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static LOAI_SAN_PHAM GetByID(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_SAN_PHAM.Find(ID);
            }
        }

        /// <summary>
        /// Root categories are the ones whose MaLoaiCha is 0.
        /// </summary>
        private static List<LOAI_SAN_PHAM> GetParent()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_SAN_PHAM.Where(u => u.MaLoaiCha == 0).ToList();
            }
        }
        /// <summary>
        /// Loads every non-root category in one query, so the recursive helpers can filter the list
        /// in memory.
        /// </summary>
        private static List<LOAI_SAN_PHAM> GetChild()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.LOAI_SAN_PHAM.Where(u => u.MaLoaiCha != 0).ToList();
            }
        }
        /// <summary>
        /// Appends one option for each child of maLoaiCha, and each option is followed depth-first
        /// by that child's own descendants, with cap growing by "----" per level. For example, take
        /// parent 1, child 5 (MaLoaiCha 1) and grandchild 9 (MaLoaiCha 5) with a starting cap of
        /// "==". The child's name is prefixed with "==" and the grandchild's with "==----". Parent
        /// links must form a tree, because a category that is its own ancestor would recurse
        /// without end.
        /// </summary>
        private static string ShowSelectChild(long maLoaiCha, List<LOAI_SAN_PHAM> loaiCon, string cap)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; i < loaiCon.Count(); i++)
            {
                if (loaiCon[i].MaLoaiCha == maLoaiCha)
                {
                    str.Append("<option value='" + loaiCon[i].ID + "'>" + cap + loaiCon[i].TenLoai + "</option>");
                    str.Append(ShowSelectChild(loaiCon[i].ID, loaiCon, cap + "----"));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// When noParent is false, the list starts with a "No Parent" option whose value 0 matches
        /// the root marker in MaLoaiCha; when it is true, that option is left out. No option is
        /// preselected.
        /// </summary>
        public static string ShowSelectProductType(bool noParent = false)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            if (!noParent)
                str.Append("<select class='form-control' id='productType' name='productType'><option value='0'>No Parent</option>");
            else
                str.Append("<select class='form-control' id='productType' name='productType'>");
            foreach (LOAI_SAN_PHAM parent in GetParent())
            {
                str.Append("<option value='" + parent.ID + "'>");
                str.Append(parent.TenLoai);
                str.Append("</option>");
                // GetChild runs once for each root, and the full non-root list is handed to the
                // recursion, which picks out this root's subtree.
                str.Append(ShowSelectChild(parent.ID, GetChild(), "=="));
            }

            str.Append("</select>");
            return str.ToString();
        }
        /// <summary>
        /// Uses the same tree layout as ShowSelectProductType without the "No Parent" entry, and
        /// marks as selected the root or descendant whose ID equals IDLoaiSanPham. If none matches,
        /// nothing is selected.
        /// </summary>
        public static string ShowSelectProductTypeCheck(long IDLoaiSanPham)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder("<select class='form-control' id='productType' name='productType'>");

            foreach (LOAI_SAN_PHAM parent in GetParent())
            {
                if (parent.ID == IDLoaiSanPham)
                {
                    str.Append("<option selected='selected' value='" + parent.ID + "'>");
                    str.Append(parent.TenLoai);
                    str.Append("</option>");
                }
                else
                {
                    str.Append("<option value='" + parent.ID + "'>");
                    str.Append(parent.TenLoai);
                    str.Append("</option>");
                }
                str.Append(ShowSelectChildCheck(parent.ID, GetChild(), "==", IDLoaiSanPham));
            }

            str.Append("</select>");
            return str.ToString();
        }
        /// <summary>
        /// Mirrors ShowSelectChild, but also compares each child's ID with selID so the matching
        /// option is marked selected. selID is passed unchanged down every level.
        /// </summary>
        private static string ShowSelectChildCheck(long maLoaiCha, List<LOAI_SAN_PHAM> loaiCon, string cap, long selID)
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            for (int i = 0; i < loaiCon.Count(); i++)
            {
                if (loaiCon[i].MaLoaiCha == maLoaiCha)
                {
                    if (loaiCon[i].ID == selID)
                    {
                        str.Append("<option selected='selected' value='" + loaiCon[i].ID + "'>");
                        str.Append(cap + loaiCon[i].TenLoai);
                        str.Append("</option>");
                    }
                    else
                    {
                        str.Append("<option value='" + loaiCon[i].ID + "'>" + cap + loaiCon[i].TenLoai);
                        str.Append("</option>");
                    }
                    str.Append(ShowSelectChildCheck(loaiCon[i].ID, loaiCon, cap + "----", selID));
                }
            }
            return str.ToString();
        }
        /// <summary>
        /// Returns the marker string for ID 0, "UnKnown" when no row has that ID, and otherwise the
        /// category's TenLoai. In that last case the table is queried twice.
        /// </summary>
        public static string GetParentName(long IDParent)
        {
            if (IDParent == 0)
                return "0**NoParent**0";
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                if (db.LOAI_SAN_PHAM.Where(u => u.ID == IDParent).FirstOrDefault() == null)
                    return "UnKnown";
                return db.LOAI_SAN_PHAM.Where(u => u.ID == IDParent).FirstOrDefault().TenLoai;
            }
        }
        /// <summary>
        /// A category may be deleted only while no other category names it as parent, so true means
        /// no child exists. Products that refer to it are not checked here.
        /// </summary>
        public static bool CheckDeleteTypeProduct(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                LOAI_SAN_PHAM loaiSanPham = db.LOAI_SAN_PHAM.Where(u => u.MaLoaiCha == ID).FirstOrDefault();
                if (loaiSanPham == null)
                {
                    return true;
                }
                return false;
            }
        }
        public static bool Add(LOAI_SAN_PHAM loaiSanPham)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.LOAI_SAN_PHAM.Add(loaiSanPham);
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
                    // Find returns null for an unknown ID, Remove then throws, and the method
                    // returns false. Any failure in SaveChanges also returns false.
                    var item = db.LOAI_SAN_PHAM.Find(ID);
                    db.LOAI_SAN_PHAM.Remove(item);
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Status is inverted before it is stored: true writes TrangThai 0 and false writes 1, and
        /// LayLoaiSanPham lists only rows with TrangThai 1. The int ID is widened to long for Find,
        /// matching the key type that GetByID uses.
        /// </summary>
        public static bool UpdateStatus(int ID, bool Status)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    var item = db.LOAI_SAN_PHAM.Find((long)ID);
                    if (Status)
                        item.TrangThai = 0;
                    else
                        item.TrangThai = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// DacBiet is inverted the same way: true stores 0 and false stores 1, and only rows with
        /// DacBiet 1 reach LayLoaiSanPhamTrangChu.
        /// </summary>
        public static bool UpdateStatusHome(int ID, bool Status)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    var item = db.LOAI_SAN_PHAM.Find((long)ID);
                    if (Status)
                        item.DacBiet = 0;
                    else
                        item.DacBiet = 1;
                    db.SaveChanges();
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }
        public static List<LOAI_SAN_PHAM> LayLoaiSanPham()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                // ToList runs the query before finally disposes the context. Any exception is
                // rethrown to the caller after the context has been disposed.
                return db.LOAI_SAN_PHAM.Where(w => w.TrangThai == 1).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }
        public static List<LOAI_SAN_PHAM> LayLoaiSanPhamTrangChu()
        {
            IxlaTroEntities db = null;
            try
            {
                db = new IxlaTroEntities();
                // Home-page categories must be both active and flagged. Include loads each
                // category's SAN_PHAM products in the same query, so they are available after the
                // context is disposed.
                return db.LOAI_SAN_PHAM.Include("SAN_PHAM").Where(w => w.DacBiet == 1 && w.TrangThai == 1).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (db != null)
                    db.Dispose();
            }
        }

        public static List<LOAI_SAN_PHAM> LayLoaiSanPhamLienQuan(long LoaiSP)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Single throws when no row has the ID LoaiSP, and the catch then returns null
                    // instead of a list.
                    long IDCha = db.LOAI_SAN_PHAM.Single(w => w.ID == LoaiSP).MaLoaiCha;
                    List<LOAI_SAN_PHAM> list = new List<LOAI_SAN_PHAM>();
                    // Categories under the same parent as LoaiSP, including LoaiSP itself, qualify
                    // only if DacBiet is 1. If LoaiSP is a root, this selects all flagged roots.
                    var queryable = db.LOAI_SAN_PHAM.Include("SAN_PHAM").Where(w => w.MaLoaiCha == IDCha && w.DacBiet == 1);
                    foreach (LOAI_SAN_PHAM item in queryable.ToList())
                    {
                        // Each sibling is copied into a new LOAI_SAN_PHAM that carries its product
                        // collection, and is followed directly by copies of its immediate
                        // children.
                        list.Add(new LOAI_SAN_PHAM()
                        {
                            DacBiet = item.DacBiet,
                            ID = item.ID,
                            MaLoaiCha = item.MaLoaiCha,
                            MetaDescription = item.MetaDescription,
                            MetaKeyword = item.MetaKeyword,
                            MetaTitle = item.MetaTitle,
                            MoTa = item.MoTa,
                            NgaySua = item.NgaySua,
                            NgayTao = item.NgayTao,
                            TenLoai = item.TenLoai,
                            TrangThai = item.TrangThai,
                            SAN_PHAM = item.SAN_PHAM
                        });
                        // Children are not filtered by DacBiet, and only one level below each
                        // sibling is read. The outer ToList has already loaded the siblings, so
                        // this inner query can run on the same open context while the loop
                        // continues.
                        var subQueryable = db.LOAI_SAN_PHAM.Include("SAN_PHAM").Where(w => w.MaLoaiCha == item.ID);

                        foreach (var subItem in subQueryable)
                        {
                            list.Add(new LOAI_SAN_PHAM()
                            {
                                DacBiet = subItem.DacBiet,
                                ID = subItem.ID,
                                MaLoaiCha = subItem.MaLoaiCha,
                                MetaDescription = subItem.MetaDescription,
                                MetaKeyword = subItem.MetaKeyword,
                                MetaTitle = subItem.MetaTitle,
                                MoTa = subItem.MoTa,
                                NgaySua = subItem.NgaySua,
                                NgayTao = subItem.NgayTao,
                                TenLoai = subItem.TenLoai,
                                TrangThai = subItem.TrangThai,
                                SAN_PHAM = subItem.SAN_PHAM
                            });
                        }
                    }
                    return list;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }
    }
}
