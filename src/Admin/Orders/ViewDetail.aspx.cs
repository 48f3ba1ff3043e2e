/*
 * Shows one order named by the ID query value: a customer and payment panel, then a table of its
 * line items with a thumbnail per product, all built as one HTML string and placed in orderInfo.
 * Unpaid orders get a button that opens a confirmation modal pointing at ChangeStatus.aspx, which
 * updates the order and, on success, redirects back here. The content is built only on the first
 * request.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;

namespace DraleLio.Admin.Orders
{
    public partial class ViewDetail : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID don hang
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/Orders/Index.aspx");
                }
                else
                {
                    if (!IsPostBack)
                    {
                        LoadData(long.Parse(ID));
                    }
                }
            }
        }

        private void LoadData(long ID)
        {
            // The order header and its detail rows are fetched separately by the same order
            // number.
            HOA_DON oModel = HoaDonModels.GetByID(ID);
            List<CHI_TIET_HD> lstModel = ChiTietHDModels.GetByOrderID(ID);
            string status = "Chưa thanh toán";
            string payType = "Tiền mặt - Tại nhà";
            // For the status text, 1 reads as paid and anything else as unpaid.
            if (oModel.TrangThai == 1) status = "Đã thanh toán";
            // Only the exact value "COD" is shown as cash on delivery; any other method, including
            // null, is shown as card payment.
            if (oModel.PhuongThucThanhThoan != "COD") payType = "Thanh toán bằng thẻ";
            StringBuilder display = new StringBuilder();
            display.Append("<div class=\"col-lg-12\">");
            display.Append("<div class=\"panel panel-green\">");
            display.Append("<div class=\"panel-heading\">");
            display.Append("Thông Tin Khách Hàng");
            display.Append("</div>");
            display.Append("<div class=\"panel-body\">");
            display.Append("<div class=\"col-xs-12 col-sm-12 col-md-6 col-lg-6\">");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Mã đơn hàng: " + oModel.MaHD + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Tên khách hàng: " + HttpUtility.HtmlEncode(oModel.HoTen) + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Điện thoại: " + HttpUtility.HtmlEncode(oModel.DienThoai) + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Email: " + HttpUtility.HtmlEncode(oModel.Email) + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Địa chỉ: " + HttpUtility.HtmlEncode(oModel.DiaChi) + " </label>");
            display.Append("</div>");
            display.Append("</div>");
            display.Append("<div class=\"col-xs-12 col-sm-12 col-md-6 col-lg-6\">");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Ghi chú: " + HttpUtility.HtmlEncode(oModel.GhiChu) + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Ngày đặt: " + oModel.NgayDat.ToString("dd/MM/yyyy") + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Phương thức thanh toán: " + payType + " </label>");
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            display.Append("<label>Trạng thái: " + status + " </label>");
            // The change button appears only when TrangThai is 0, so a value other than 0 or 1
            // shows as unpaid but offers no button. The button calls the page script
            // changeStatusOrder with the status URL and opens the modalStatusOrder dialog.
            if (oModel.TrangThai == 0)
            {
                string urlUpdateStatus = this.ResolveClientUrl("~/Admin/Orders/ChangeStatus.aspx?ID=" + oModel.MaHD);
                display.Append("<button title=\"Thay đổi trạng thái\" type=\"button\" style=\"margin-left:10px;margin-top:-5px;\" class=\"btn btn-primary btn-circle\" onclick=\"return changeStatusOrder('" + urlUpdateStatus + "')\" data-target=\"#modalStatusOrder\" data-toggle=\"modal\"><i class=\"fa fa-refresh\"></i></button>");
            }
            display.Append("</div>");
            display.Append("<div class=\"form-group\">");
            // The total is shown in VNĐ with thousand grouping; a zero total leaves the amount
            // blank, because "###,###" prints nothing for 0.
            display.Append("<label style=\"color:red;\">Tổng tiền: " + oModel.ThanhTien.ToString("###,###") + " VNĐ</label>");
            display.Append("</div>");
            display.Append("</div>");
            display.Append("</div>");
            display.Append("</div>");

            display.Append("<h2>Thông Tin Chi Tiết Đơn Hàng</h2>");
            display.Append("<div class=\"table-responsive\">");
            display.Append("<table class=\"table table-bordered table-hover table-striped\">");
            display.Append("<thead>");
            display.Append("<tr>");
            display.Append("<th>Tên sản phẩm</th>");
            display.Append("<th>Số lương</th>");
            display.Append("<th>Đơn giá</th>");
            display.Append("<th>Giảm giá</th>");
            display.Append("<th>Hình ảnh</th>");
            display.Append("</tr>");
            display.Append("</thead>");
            display.Append("<tbody>");
            // A null or empty detail list leaves an empty table body under the headers.
            if (lstModel != null && lstModel.Count > 0)
            {
                foreach (var item in lstModel)
                {
                    // Only the first image of each product is used; when there is none, the src
                    // points at the products folder itself.
                    var image = HinhSanPhamModels.GetTop1ByIDProduct(item.SAN_PHAM.ID);
                    string urlImage = this.ResolveClientUrl("~/images/products/");
                    if (image != null)
                        urlImage = this.ResolveClientUrl("~/images/products/" + image.Hinh);

                    display.Append("<tr>");
                    display.Append("<td class=\"vemid\">" + HttpUtility.HtmlEncode(item.SAN_PHAM.TenSanPham) + "</td>");
                    // Quantity and discount print as raw numbers, the discount followed by a
                    // percent sign, e.g. 10 becomes "10%".
                    display.Append("<td class=\"vemid\">" + item.SoLuong + "</td>");
                    // The unit price uses the same grouping as the total; rows show the unit
                    // price, not a line total.
                    display.Append("<td class=\"vemid\">" + item.DonGia.ToString("###,###") + "</td>");
                    display.Append("<td class=\"vemid\">" + item.GiamGia + "%</td>");
                    display.Append("<td><img src=\"" + urlImage + "\" width=\"70px\" height=\"70px\" /></td>");
                    display.Append("</tr>");
                }
            }
            display.Append("</tbody>");
            display.Append("</table>");
            display.Append("</div>");
            display.Append("</div>");

            // The whole built string replaces orderInfo's content at once.
            orderInfo.InnerHtml = display.ToString();
        }
    }
}
