/*
 * Reads and edits the site settings kept in the first CAU_HINH_WEBSITE row. GetFirst returns null
 * on an empty table. Edit uses First, so with no row it throws and returns false instead of
 * inserting one.
 */
using System;
using System.Linq;
using System.Web;

namespace DraleLio.DAO
{
    public class CauHinhWebsiteModels
    {
        public static CAU_HINH_WEBSITE GetFirst()
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                return db.CAU_HINH_WEBSITE.FirstOrDefault();
            }
        }
        public static bool Edit(CAU_HINH_WEBSITE cauHinhWebsite)
        {
            using (IxlaTroEntities db = new IxlaTroEntities())
            {
                try
                {
                    // The incoming object only supplies values: each listed field is copied onto
                    // the stored row, and fields not listed keep what the database holds.
                    var entity = db.CAU_HINH_WEBSITE.First();
                    entity.EmailLienHe = cauHinhWebsite.EmailLienHe;
                    entity.DiaChiCongTy = cauHinhWebsite.DiaChiCongTy;
                    entity.DienThoaiLienHe = cauHinhWebsite.DienThoaiLienHe;
                    entity.Footer = cauHinhWebsite.Footer;
                    entity.LinkFaceBook = cauHinhWebsite.LinkFaceBook;
                    entity.LinkFlickr = cauHinhWebsite.LinkFlickr;
                    entity.LinkGooglePlus = cauHinhWebsite.LinkGooglePlus;
                    entity.LinkTwitter = cauHinhWebsite.LinkTwitter;
                    entity.Logo = cauHinhWebsite.Logo;
                    entity.PhanTrangAdmin = cauHinhWebsite.PhanTrangAdmin;
                    entity.SmtpMail = cauHinhWebsite.SmtpMail;
                    entity.SmtpPass = cauHinhWebsite.SmtpPass;
                    entity.SmtpGMail = cauHinhWebsite.SmtpGMail;
                    entity.SmtpPassGMail = cauHinhWebsite.SmtpPassGMail;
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
