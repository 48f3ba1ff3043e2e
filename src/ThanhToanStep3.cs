/*
 * Runs the last checkout step from two session values: the cart in Session["Cart"] and the
 * customer in Session["User"] or Session["kh"]. Page_Load sends the visitor back to Default.aspx
 * when there is no cart and to step 2 when there is no customer, then shows the customer's
 * details. On the order button's postback, Page_Load runs first and makes the same checks. The
 * handler then builds the order from the same session values and redirects to the landing page
 * only when HoaDonModels.Add succeeds.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio
{
    /// <summary>
    /// Last checkout step: shows the customer's details, takes the payment method and a note, and
    /// stores the cart as one HOA_DON with a CHI_TIET_HD per line before the landing page.
    /// </summary>
    public partial class ThanhToanStep3 : System.Web.UI.Page
    {
        protected HtmlGenericControl lblHoTen;
        protected HtmlGenericControl lblEmail;
        protected HtmlGenericControl lblDienThoai;
        protected HtmlGenericControl lblDiaChi;
        protected HtmlGenericControl lblLoi;
        protected RadioButtonList rblThanhToan;
        protected TextBox txtGhiChu;
        protected Button btnDatHang;
        protected DraleLio.UC.SummaryGioHangCtrl SummaryGioHangCtrl1;
        protected DraleLio.UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected DraleLio.UC.DangKyNhanTinCtrl DangKyNhanTinCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            Dictionary<long, SAN_PHAM> giohang = Session["Cart"] as Dictionary<long, SAN_PHAM>;
            // Response.Redirect ends the request, so the lines below run only with a non-empty
            // cart and a customer.
            if (giohang == null || giohang.Count == 0)
                Response.Redirect("Default.aspx");
            // A logged-in customer is in "User"; a guest's details were kept in "kh" by step 2.
            KHACH_HANG kh = (Session["User"] ?? Session["kh"]) as KHACH_HANG;
            if (kh == null)
                Response.Redirect("ThanhToanStep2.aspx");
            lblHoTen.InnerText = kh.HoTen;
            lblEmail.InnerText = kh.Email;
            lblDienThoai.InnerText = kh.DienThoai;
            lblDiaChi.InnerText = kh.DiaChi;
        }

        protected void btnDatHang_Click(object sender, EventArgs e)
        {
            Dictionary<long, SAN_PHAM> giohang = Session["Cart"] as Dictionary<long, SAN_PHAM>;
            KHACH_HANG kh = (Session["User"] ?? Session["kh"]) as KHACH_HANG;
            long tongThanhTien = SanPhamModels.TongThanhTienGioHang(giohang);
            // MaKH links the order to a customer only when that customer is logged in; a guest's
            // order keeps just the copied contact details. VAT uses long arithmetic, so the
            // division truncates. For example, a total of 1,250,000 gives 125,000 VAT and
            // ThanhTien 1,375,000, while 999 gives 99 and 1,098.
            HOA_DON hoaDon = new HOA_DON
            {
                MaKH = Session["User"] != null ? kh.ID : (long?)null,
                NgayDat = DateTime.Now,
                HoTen = kh.HoTen,
                Email = kh.Email,
                DienThoai = kh.DienThoai,
                DiaChi = kh.DiaChi,
                TrangThai = 0,
                GhiChu = txtGhiChu.Text,
                // The total with 10 % VAT, as the cart summary shows it.
                ThanhTien = tongThanhTien + tongThanhTien * 10 / 100,
                PhuongThucThanhThoan = rblThanhToan.SelectedValue
            };
            foreach (KeyValuePair<long, SAN_PHAM> item in giohang)
            {
                // The product's GiamGia is copied only while the current time lies within
                // NgayBatDau..NgayKetThuc, both ends included. Otherwise the line gets 0, and a
                // null GiamGia also becomes 0.
                bool khuyenMai = item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now;
                // Each cart entry, keyed by product ID, becomes one order line, and its SoLuong is
                // taken as the ordered quantity.
                hoaDon.CHI_TIET_HD.Add(new CHI_TIET_HD
                {
                    IDSanPham = item.Key,
                    DonGia = item.Value.DonGia,
                    SoLuong = item.Value.SoLuong,
                    GiamGia = khuyenMai ? item.Value.GiamGia ?? 0 : 0
                });
            }
            // On failure the visitor stays on the page with the error, and the cart is left in the
            // session.
            if (HoaDonModels.Add(hoaDon))
                Response.Redirect("LandingPage.aspx");
            else
                lblLoi.InnerHtml = "<div class='alert alert-danger'>Đặt hàng thất bại, vui lòng thử lại !!!</div>";
        }
    }
}
