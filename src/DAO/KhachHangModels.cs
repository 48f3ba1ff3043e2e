/*
 * Handles customer sign-in and sign-up against KHACH_HANG. Each call uses its own short-lived
 * context and turns every exception into a plain return value: null for sign-in and 4 for sign-up.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class KhachHangModels
    {
        public static KHACH_HANG DangNhap(string User, string Pass)
        {
            try
            {
                using (IxlaTroEntities db = new IxlaTroEntities())
                {
                    // First throws when no row matches both the name and the password, so an
                    // unmatched login lands in the catch and returns null without reaching the
                    // null check below.
                    KHACH_HANG kh = db.KHACH_HANG.Where(s => s.TenDangNhap.Equals(User) && s.MatKhau.Equals(Pass)).First();
                    if (kh != null)
                    {
                        return kh;
                    }

                    return null;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Đăng Ký 
        /// </summary>
        /// <returns> 1 thành công , 2 username đã tồn tại , 3 email đã tồn tại , 4 lỗi</returns>
        public static int DangKy(KHACH_HANG kh)
        {
            try
            {
                using (IxlaTroEntities db = new IxlaTroEntities())
                {
                    int ketQua = 1;
                    KHACH_HANG itemKhach = new KHACH_HANG();
                    if (kh != null)
                    {
                        // The username is checked before the email, so input that clashes on both
                        // returns 2. With null input neither query runs, and 1 comes back with
                        // nothing saved.
                        List<KHACH_HANG> item = db.KHACH_HANG.Where(s => s.TenDangNhap == kh.TenDangNhap).ToList();
                        if (item.Count > 0)
                        {
                            ketQua = 2;
                        }
                        else
                        {
                            List<KHACH_HANG> item2 = db.KHACH_HANG.Where(w => w.Email == kh.Email).ToList();
                            if (item2.Count > 0)
                            {
                                ketQua = 3;
                            }
                            else
                            {
                                // The caller's own entity is added as it is, so after SaveChanges
                                // that same object carries any key the store generated.
                                itemKhach = kh;
                                db.KHACH_HANG.Add(itemKhach);
                                db.SaveChanges();
                                ketQua = 1;
                            }
                        }

                    }
                    return ketQua;
                }
            }
            catch
            {
                return 4;
            }
        }
    }
}
