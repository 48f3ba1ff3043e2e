/*
 * Plain settings holder with no logic: int Id and PhanTrangAdmin, two pairs of SMTP account and
 * password strings, and the strings DienThoaiLienHe, Logo, four social Link properties, Footer,
 * DiaChiCongTy and EmailLienHe.
 */
namespace DraleLio
{
    public class CAU_HINH_WEBSITE
    {
        public int Id { get; set; }
        public int PhanTrangAdmin { get; set; }
        public string SmtpGMail { get; set; }
        public string SmtpPassGMail { get; set; }
        public string SmtpMail { get; set; }
        public string SmtpPass { get; set; }
        public string DienThoaiLienHe { get; set; }
        public string Logo { get; set; }
        public string LinkTwitter { get; set; }
        public string LinkFaceBook { get; set; }
        public string LinkFlickr { get; set; }
        public string LinkGooglePlus { get; set; }
        public string Footer { get; set; }
        public string DiaChiCongTy { get; set; }
        public string EmailLienHe { get; set; }
    }
}
