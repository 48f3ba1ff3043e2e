/*
 * Renders the admin order list as raw HTML table rows, one per order, each linking to its detail
 * page. A one-time message from Session["Info"] is shown above the table and then cleared. The
 * list is rebuilt on every request.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.Orders
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                LoadData();
            }
        }

        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            // A missing key passes this test too, so the key is left as "" afterwards.
            if ((Session["Info"] as string) != "")
            {
                info.InnerHtml = Session["Info"] as string;
                Session["Info"] = "";
            }

            List<HOA_DON> lstOrderModel = HoaDonModels.GetAll();
            // With no orders nothing is written into lstOrders.
            if (lstOrderModel.Count > 0)
            {
                StringBuilder display = new StringBuilder();
                string urlSee,status;
                foreach (HOA_DON oOrderModel in lstOrderModel)
                {
                    urlSee = this.ResolveClientUrl("~/Admin/Orders/ViewDetail.aspx?ID=" + oOrderModel.MaHD);
                    status = "Chưa thanh toán";
                    // Only TrangThai 1 counts as paid; 0 or any other value is shown as unpaid.
                    if (oOrderModel.TrangThai == 1) status = "Đã thanh toán";

                    display.Append("<tr class=\"odd gradePhone\">");
                    display.Append("<td>" + oOrderModel.MaHD + "</td>");
                    display.Append("<td>" + HttpUtility.HtmlEncode(oOrderModel.HoTen) + "</td>");
                    display.Append("<td>" + HttpUtility.HtmlEncode(oOrderModel.DienThoai) + "</td>");
                    display.Append("<td>" + HttpUtility.HtmlEncode(oOrderModel.Email) + "</td>");
                    display.Append("<td>" + oOrderModel.NgayDat.ToString("dd/MM/yyyy") + "</td>");
                    // "###,###" groups thousands with the current culture's separator, e.g.
                    // 1500000 becomes "1,500,000" under an English culture. A zero amount prints
                    // as an empty cell.
                    display.Append("<td>" + oOrderModel.ThanhTien.ToString("###,###") + "</td>");
                    display.Append("<td>" + status + "</td>");
                    display.Append("<td class=\"tbitem-action text-center\">");
                    display.Append("<a href=\"" + urlSee + "\" class=\"btn btn-primary btn-circle\" title=\"Xem chi tiết\">");
                    display.Append("<i class=\"fa fa-eye\"></i>");
                    display.Append("</a>");
                    display.Append("</td>");
                    display.Append("</tr>");
                }
                lstOrders.InnerHtml = display.ToString();
            }
        }
    }
}
