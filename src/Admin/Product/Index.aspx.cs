/*
 * Renders the admin product table. LoadData shows and clears any pending Session["Info"] alert,
 * then turns every product from SanPhamModels.GetAll into an HTML table row placed in lstProduct.
 * Each row links to the sibling pages Update, Delete, UpdatePromotion, ChangeStatus and
 * ChangeSpectial with the product ID, and the two status links also carry the product's current
 * value. Those pages put their result alert in Session["Info"] and redirect here, which is how
 * their messages appear.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.Admin.Product
{
    public class Index : Page
    {
        protected HtmlGenericControl info;
        protected HtmlGenericControl lstProduct;
        protected Button btnAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }

        #region Private
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if ((string)Session["Info"] != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            var products = SanPhamModels.GetAll();
            // With no products, lstProduct keeps whatever the markup already had.
            if (products.Count > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var item in products)
                {
                    string urlUpdate = ResolveClientUrl("~/Admin/Product/Update.aspx?ID="+item.ID);
                    string urlDelete = ResolveClientUrl("~/Admin/Product/Delete.aspx?ID="+item.ID);
                    string urlPromotion = ResolveClientUrl("~/Admin/Product/UpdatePromotion.aspx?ID="+item.ID);
                    // Status carries the current TrangThai, so the target page receives the value
                    // as it is now; for example, a shown product sends Status=1.
                    string urlStatus = ResolveClientUrl(string.Format("~/Admin/Product/ChangeStatus.aspx?ID={0}&Status={1}",item.ID, item.TrangThai));
                    string urlSpectial = ResolveClientUrl(string.Format("~/Admin/Product/ChangeSpectial.aspx?ID={0}&Status={1}",item.ID, item.DacBiet));
                    string txtStatus = @"<a href=""" + urlStatus + @""" title=""Hiển thị"" class=""btn btn-primary btn-circle""><i class=""fa fa-check""></i></a>";
                    // TrangThai 0 shows the red lock button; any other value shows the blue check.
                    if(item.TrangThai==0) txtStatus = @"<a href=""" + urlStatus + @""" title=""Khóa"" class=""btn btn-danger btn-circle""><i class=""fa fa-lock""></i></a>";
                    string txtSpectial = @"<a href=""" + urlSpectial + @""" title=""Bình thường"" class=""btn btn-warning btn-circle""><i class=""fa fa-power-off""></i></a>";
                    // Only DacBiet 1 shows the green star; every other value shows the normal
                    // button.
                    if (item.DacBiet == 1)
                        txtSpectial = @"<a href=""" + urlSpectial + @""" title=""Đặc biệt"" class=""btn btn-success btn-circle""><i class=""fa fa-star""></i></a>";
                    sb.Append(@"<tr class=""odd gradePhone"">");
                    // The product name is HTML-encoded before it goes into the cell.
                    sb.Append(@"<td>" + HttpUtility.HtmlEncode(item.TenSanPham) + "</td>");
                    // The ###,### pattern groups thousands with the current culture's separator,
                    // so 1250000 becomes 1,250,000. A price of 0 gives an empty cell because the
                    // pattern has no required digit.
                    sb.Append(@"<td>" + item.DonGia.ToString("###,###") + "</td>");
                    sb.Append(@"<td>"+item.SoLuong+"</td>");
                    // Null and 0 both display as 0%.
                    if(item.GiamGia == null || item.GiamGia == 0)
                    {
                        sb.Append(@"<td>0% ");
                    }
                    else
                    {
                        sb.Append(@"<td>" + item.GiamGia + "% ");
                    }
                    // The promotion button opens the promotion modal and hands this row's
                    // UpdatePromotion.aspx URL to the UpdatePromotion script function.
                    sb.Append(@"<button style=""float:right"" data-toggle=""modal"" data-target=""#modalPromotion"" onclick=""return UpdatePromotion('" + urlPromotion + @"')"" class=""btn btn-danger btn-circle"" type=""button"" title=""Chỉnh khuyến mãi"">");
                    sb.Append(@"<i class=""fa fa-download""></i>");
                    sb.Append(@"</button>");
                    sb.Append(@"</td>");
                    sb.Append(@"<td class=""tbitem-status text-center"">" + txtStatus + "</td>");
                    sb.Append(@"<td class=""tbitem-status text-center"">" + txtSpectial + "</td>");
                    // Reads the category name through the LOAI_SAN_PHAM navigation property; a
                    // product whose LOAI_SAN_PHAM is null would throw here.
                    sb.Append(@"<td>" + item.LOAI_SAN_PHAM.TenLoai + "</td>");
                    sb.Append(@"<td class=""tbitem-action text-center"">");
                    sb.Append(@"<a href=""" + urlUpdate + @""" class=""btn btn-primary btn-circle"" title=""Cập nhật"">");
                    sb.Append(@"<i class=""fa fa-edit""></i>");
                    sb.Append(@"</a>");
                    // The delete button opens a confirmation modal and passes the Delete.aspx URL
                    // to the DeleteItems script function rather than linking to it directly.
                    sb.Append(@"<button data-toggle=""modal"" data-target=""#modalDeleteItems"" onclick=""return DeleteItems('" + urlDelete + @"')"" class=""btn btn-danger btn-circle"" type=""button"" title=""Xóa"">");
                    sb.Append(@"<i class=""fa fa-times""></i>");
                    sb.Append(@"</button>");
                    sb.Append(@"</td>");
                    sb.Append(@"</tr>");
                }
                lstProduct.InnerHtml = sb.ToString();
            }
        }
        #endregion

        #region Events
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Product/Add.aspx");
        }

        #endregion
    }
}
