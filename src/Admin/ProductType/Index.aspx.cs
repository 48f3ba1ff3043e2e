/*
 * Renders the product type list as raw HTML rows with links for update, delete, visibility and
 * home-page display. Each link carries the type ID and, for the two toggles, the current flag
 * value. A one-time message from Session["Info"] is shown above and cleared. Each row also runs a
 * parent-name lookup and a delete check, so both are called once per type.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.ProductType
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }

        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            // Shows and clears the one-time message left by the action pages.
            if ((Session["Info"] as string) != "")
            {
                info.InnerHtml = Session["Info"] as string;
                Session["Info"] = "";
            }

            List<LOAI_SAN_PHAM> lstProductTypeModel = LoaiSanPhamModels.GetAll();
            // With no types, lstProductType is left as the markup has it.
            if (lstProductTypeModel.Count > 0)
            {
                StringBuilder display = new StringBuilder();
                string urlUpdate, urlDelete, urlChangeStt, urlChangeHome, urlImage, imgStatus, imgChangeHome;
                foreach (var oProductTypeModel in lstProductTypeModel)
                {
                    urlUpdate = this.ResolveClientUrl("~/Admin/ProductType/Update.aspx?ID=" + oProductTypeModel.ID);
                    urlDelete = this.ResolveClientUrl("~/Admin/ProductType/Delete.aspx?ID=" + oProductTypeModel.ID);
                    // The status and home links pass the current TrangThai and DacBiet;
                    // ChangeStatus and ChangeHome treat only "1" as true.
                    urlChangeStt = this.ResolveClientUrl("~/Admin/ProductType/ChangeStatus.aspx?ID=" + oProductTypeModel.ID + "&Status=" + oProductTypeModel.TrangThai);
                    urlChangeHome = this.ResolveClientUrl("~/Admin/ProductType/ChangeHome.aspx?ID=" + oProductTypeModel.ID + "&Status=" + oProductTypeModel.DacBiet);

                    imgStatus = "<a href=\"" + urlChangeStt + "\" title=\"Hiển thị\" class=\"btn btn-primary btn-circle\"><i class=\"fa fa-check\"></i></a>";
                    // A value of 0 shows a red lock and any other value the blue check; DacBiet
                    // follows the same rule below, with a green home button and a yellow lock.
                    if (oProductTypeModel.TrangThai == 0)
                        imgStatus = "<a href=\"" + urlChangeStt + "\" title=\"Khóa\" class=\"btn btn-danger btn-circle\"><i class=\"fa fa-lock\"></i></a>";

                    imgChangeHome = "<a href=\"" + urlChangeHome + "\" title=\"Hiển thị trang chủ\" class=\"btn btn-success btn-circle\"><i class=\"fa fa-home\"></i></a>";
                    if (oProductTypeModel.DacBiet == 0)
                        imgChangeHome = "<a href=\"" + urlChangeHome + "\" title=\"Không hiển thị trang chủ\" class=\"btn btn-warning btn-circle\"><i class=\"fa fa-lock\"></i></a>";

                    urlImage = this.ResolveClientUrl("~/images/producttype/default.png");
                    // A null image name falls back to default.png.
                    if (oProductTypeModel.HinhAnh != null)
                        urlImage = this.ResolveClientUrl("~/images/producttype/" + oProductTypeModel.HinhAnh);

                    display.Append("<tr class=\"odd gradePhone\">");
                    display.Append("<td>" + oProductTypeModel.TenLoai + "</td>");
                    // The parent's name is looked up per row from MaLoaiCha.
                    display.Append("<td>" + LoaiSanPhamModels.GetParentName(oProductTypeModel.MaLoaiCha) + "</td>");
                    display.Append("<td><img src=\"" + urlImage + "\" style=\"width: 70px;\" /></td>");
                    display.Append("<td class=\"tbitem-status text-center\">" + imgStatus + "</td>");
                    display.Append("<td class=\"tbitem-status text-center\">" + imgChangeHome + "</td>");
                    display.Append("<td class=\"tbitem-action text-center\">");
                    display.Append("<a href=\"" + urlUpdate + "\" class=\"btn btn-primary btn-circle\" title=\"Cập nhật\">");
                    display.Append("<i class=\"fa fa-edit\"></i>");
                    display.Append("</a>");
                    // The delete check's bool is written into the script call as "True" or
                    // "False", so DeleteProductType receives it as text along with the delete URL.
                    // Delete.aspx runs the same check again before deleting.
                    display.Append("<button data-toggle=\"modal\" data-target=\"#modalDeleteProductType\" onclick=\"return DeleteProductType('" + LoaiSanPhamModels.CheckDeleteTypeProduct(oProductTypeModel.ID) + "','" + urlDelete + "')\" class=\"btn btn-danger btn-circle\" type=\"button\" title=\"Xóa\">");
                    display.Append("<i class=\"fa fa-times\"></i>");
                    display.Append("</button>");
                    display.Append("</td>");
                    display.Append("</tr>");
                }
                lstProductType.InnerHtml = display.ToString();
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/ProductType/Add.aspx");
        }
    }
}
