/*
 * Reads news posts and post categories through a new IxlaTroEntities context per call, disposing
 * it in finally whether the query succeeds or fails. Each post query eagerly loads the author
 * (NGUOI_DUNG), because the context is gone once the list is returned. Each post query also fills
 * a missing Hinh with the default image name. Post lists come newest first by NgayTao, and
 * categories come in ascending ThuTu order. Any exception is caught and becomes a null return,
 * including no post for an ID, so callers must check for null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class TinTucModels
    {
        public static List<BAI_VIET> LayTatCaBaiViet()
        {
            IxlaTroEntities ixlaTroDB = null;
            try
            {
                ixlaTroDB = new IxlaTroEntities();
                // ToList runs the query while the context is still open. Include loads NGUOI_DUNG
                // now because the context is disposed in finally before callers read the author.
                List<BAI_VIET> listBV = ixlaTroDB.BAI_VIET.Include("NGUOI_DUNG").OrderByDescending(o => o.NgayTao).ToList();
                foreach (BAI_VIET itemBV in listBV)
                {
                    // The default is set only on the returned objects and nothing is saved, so the
                    // database row keeps its null.
                    if (itemBV.Hinh == null)
                        itemBV.Hinh = "image2.jpg";
                }
                return listBV;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (ixlaTroDB != null)
                    ixlaTroDB.Dispose();
            }
        }

        public static BAI_VIET LayBaiVietTheoID(long ID)
        {
            IxlaTroEntities ixlaTroDB = null;
            try
            {
                ixlaTroDB = new IxlaTroEntities();
                // The path "NGUOI_DUNG.BAI_VIET" also loads every post by the same author, which
                // DanhMucBaiVietCtrl reads after this context is disposed. First throws when no
                // post has this ID, and the catch turns that into null.
                BAI_VIET bv = ixlaTroDB.BAI_VIET.Include("NGUOI_DUNG.BAI_VIET").Where(w => w.ID == ID).First();
                if (bv.Hinh == null)
                    bv.Hinh = "image2.jpg";
                return bv;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (ixlaTroDB != null)
                    ixlaTroDB.Dispose();
            }
        }

        public static List<BAI_VIET> LayBaiVietTheoTacGia(long IDTacGia)
        {
            IxlaTroEntities ixlaTroDB = null;
            try
            {
                ixlaTroDB = new IxlaTroEntities();
                // Filters on NguoiTao, the author's user ID. For example, IDTacGia 7 keeps only
                // posts with NguoiTao 7, newest first.
                List<BAI_VIET> listBV = ixlaTroDB.BAI_VIET.Include("NGUOI_DUNG").Where(w=>w.NguoiTao == IDTacGia).OrderByDescending(o => o.NgayTao).ToList();
                foreach (BAI_VIET itemBV in listBV)
                {
                    if (itemBV.Hinh == null)
                        itemBV.Hinh = "image2.jpg";
                }
                return listBV;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (ixlaTroDB != null)
                    ixlaTroDB.Dispose();
            }
        }

        public static List<LOAI_BAI_VIET> LayTatCaDanhMucBaiViet()
        {
            IxlaTroEntities ixlaTroDB = null;
            try
            {
                ixlaTroDB = new IxlaTroEntities();
                // Loads the categories alone, without their posts, in ascending ThuTu order.
                List<LOAI_BAI_VIET> listLoaiBV = ixlaTroDB.LOAI_BAI_VIET.OrderBy(o => o.ThuTu).ToList();
                return listLoaiBV;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (ixlaTroDB != null)
                    ixlaTroDB.Dispose();
            }
        }

        public static List<BAI_VIET> LayBaiVietTheoLoai(long IDLoaiBV)
        {
            IxlaTroEntities ixlaTroDB = null;
            try
            {
                ixlaTroDB = new IxlaTroEntities();
                // Same shape as LayTatCaBaiViet, restricted to one category through IDLoaiBaiViet.
                List<BAI_VIET> listBV = ixlaTroDB.BAI_VIET.Include("NGUOI_DUNG").Where(w => w.IDLoaiBaiViet == IDLoaiBV).OrderByDescending(o => o.NgayTao).ToList();
                foreach (BAI_VIET itemBV in listBV)
                {
                    if (itemBV.Hinh == null)
                        itemBV.Hinh = "image2.jpg";
                }
                return listBV;
            }
            catch (Exception ex)
            {
                return null;
            }
            finally
            {
                if (ixlaTroDB != null)
                    ixlaTroDB.Dispose();
            }

        }
    }
}
