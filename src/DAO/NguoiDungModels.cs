using System.Collections.Generic;
using System.Linq;
using System;
namespace DraleLio.DAO
{
    public class NguoiDungModels
    {
        /// <summary>
        /// Lấy danh sách người dùng.
        /// </summary>
        /// <returns>Trả về danh sách người dùng.</returns>
        public static List<NGUOI_DUNG> GetAll()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // ToList runs the query while the context is still open. Returning the query
                // itself would fail once db is disposed at the end of the using block.
                return db.NGUOI_DUNG.ToList();
            }
        }
        /// <summary>
        /// Lấy người dùng theo mã người dùng.
        /// </summary>
        /// <param name="ID">Mã người dùng.</param>
        /// <returns>Trả về người dùng.</returns>
        public static NGUOI_DUNG GetByID(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.NGUOI_DUNG.Find(ID);
            }
        }
        /// <summary>
        /// Thêm mới người dùng.
        /// </summary>
        /// <param name="nguoiDung">Người dùng cần thêm.</param>
        /// <returns>Trả về true nếu thêm thành công và false nếu ngược lại.</returns>
        public static Boolean Add(NGUOI_DUNG nguoiDung)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    db.NGUOI_DUNG.Add(nguoiDung);
                    // Any failure, including validation, is caught and reported as false.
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
        /// Cập nhật người dùng.
        /// </summary>
        /// <param name="nguoiDung">Người dùng cần cập nhật.</param>
        /// <returns>Trả về true nếu cập nhật thành công và false nếu ngược lại.</returns>
        public static Boolean Update(NGUOI_DUNG nguoiDung)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // Find returns the entity tracked by this context, so SaveChanges writes only
                    // the columns changed below. If the ID is missing, u is null, the next line
                    // throws, and the method returns false.
                    NGUOI_DUNG u = db.NGUOI_DUNG.Find(nguoiDung.ID);
                    // Only these fields are copied. ID and any other columns keep their stored
                    // values.
                    u.DiaChi = nguoiDung.DiaChi;
                    u.DienThoai = nguoiDung.DienThoai;
                    u.Email = nguoiDung.Email;
                    u.GioiTinh = nguoiDung.GioiTinh;
                    u.HoTen = nguoiDung.HoTen;
                    u.IDLoaiNguoiDung = nguoiDung.IDLoaiNguoiDung;
                    u.MatKhau = nguoiDung.MatKhau;
                    u.NgaySinh = nguoiDung.NgaySinh;
                    u.TenDangNhap = nguoiDung.TenDangNhap;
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
        /// Xóa người dùng.
        /// </summary>
        /// <param name="ID">Mã người dùng.</param>
        /// <returns>Trả về true nếu xóa thành công và false nếu ngược lại.</returns>
        public static Boolean Delete(long ID)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // A missing ID gives null here. The exception that follows is caught and
                    // reported as false.
                    NGUOI_DUNG nguoiDung = db.NGUOI_DUNG.Find(ID);
                    db.NGUOI_DUNG.Remove(nguoiDung);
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
        /// Kiếm tra tên đăng nhập.
        /// </summary>
        /// <param name="username">Tên đăng nhập.</param>
        /// <returns>Trả về true nếu tên đăng nhập tồn tại và false nếu ngược lại.</returns>
        public static Boolean CheckUserName(string username)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // Where never returns null, and the comparison runs in the database, so case
                // sensitivity follows the column collation.
                var data = db.NGUOI_DUNG.Where(u => u.TenDangNhap.Equals(username));
                if (data != null && data.Count() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        public static Boolean CheckEmail(string email)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                var data = db.NGUOI_DUNG.Where(u => u.Email.Equals(email));
                if (data != null && data.Count() > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        /// <summary>
        /// Đổi mật khẩu.
        /// </summary>
        /// <param name="ID">ID của người dùng.</param>
        /// <param name="newPassword">Mật khẩu mới của người dùng.</param>
        /// <returns>Trả về true nếu đổi thành công và false nếu ngược lại.</returns>
        public static Boolean ChangePassword(int ID, string newPassword)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // The cast matches the long key type used by GetByID. Find throws if the key
                    // value's type differs from the key property's type.
                    NGUOI_DUNG nguoiDung = db.NGUOI_DUNG.Find((long)ID);
                    nguoiDung.MatKhau = newPassword;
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
        /// Đăng nhập.
        /// </summary>
        /// <param name="username">Tên đăng nhập.</param>
        /// <param name="password">Mật khẩu.</param>
        /// <returns>Trả về người dùng nếu đăng nhập thành công và null nếu ngược lại.</returns>
        public static NGUOI_DUNG Login(string username, string password)
        {
            NGUOI_DUNG nguoiDung = null;
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                // Both values must match exactly in the query. Count and FirstOrDefault each run a
                // separate query. If several rows match, the first row is returned.
                var data = db.NGUOI_DUNG.Where(p => p.TenDangNhap.Equals(username) && p.MatKhau.Equals(password));
                if (data != null && data.Count() > 0)
                {
                    nguoiDung = data.FirstOrDefault();
                }
            }
            // This stays null when no row matches.
            return nguoiDung;
        }
    }
}
