/*
 * Builds the admin news table as raw HTML rows, one per post, with links to the update, delete and
 * status pages that each carry the post ID. A message left in Session["Info"] by those pages is
 * shown once above the table and then cleared. The table is built only on a plain request, not on
 * the add button's postback, which just redirects to the add page.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.News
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
            // A missing key also passes this test, so null is copied and the key is then set to
            // "". Either way a message shows on one load only.
            if ((Session["Info"] as string) != "")
            {
                info.InnerHtml = Session["Info"] as string;
                Session["Info"] = "";
            }

            List<BAI_VIET> lstNewsModel = BaiVietModels.GetAll();
            // With no posts the loop is skipped and lstNews keeps whatever the markup holds.
            if (lstNewsModel.Count > 0)
            {
                StringBuilder display = new StringBuilder();
                string urlUpdate, urlDelete, urlChangeStt, urlImage, imgStatus;
                foreach (BAI_VIET oNewsModel in lstNewsModel)
                {
                    urlUpdate = this.ResolveClientUrl("~/Admin/News/Update.aspx?ID=" + oNewsModel.ID);
                    urlDelete = this.ResolveClientUrl("~/Admin/News/Delete.aspx?ID=" + oNewsModel.ID);
                    // The link carries the post's current TrangThai, so the status page receives
                    // the present value, not a target one.
                    urlChangeStt = this.ResolveClientUrl("~/Admin/News/ChangeStatus.aspx?ID=" + oNewsModel.ID + "&Status=" + oNewsModel.TrangThai);

                    urlImage = this.ResolveClientUrl("~/images/blog/default.png");
                    // Posts without an image name fall back to default.png.
                    if (oNewsModel.Hinh != null)
                        urlImage = this.ResolveClientUrl("~/images/blog/" + oNewsModel.Hinh);

                    imgStatus = "<a href=\"" + urlChangeStt + "\" title=\"Hiển thị\" class=\"btn btn-primary btn-circle\"><i class=\"fa fa-check\"></i></a>";
                    // TrangThai 0 shows a red lock button; any other value shows the blue check.
                    if (oNewsModel.TrangThai == 0)
                        imgStatus = "<a href=\"" + urlChangeStt + "\" title=\"Khóa\" class=\"btn btn-danger btn-circle\"><i class=\"fa fa-lock\"></i></a>";


                    display.Append("<tr class=\"odd gradePhone\">");
                    display.Append("<td>" + HttpUtility.HtmlEncode(oNewsModel.TieuDe) + "</td>");
                    // The author name and category name come through the NGUOI_DUNG and
                    // LOAI_BAI_VIET references on each post, and the text fields are HTML-encoded.
                    display.Append("<td>" + HttpUtility.HtmlEncode(oNewsModel.NGUOI_DUNG.TenDangNhap) + "</td>");
                    display.Append("<td class=\"tbitem-img\"><img src=\"" + urlImage + "\"></td>");
                    display.Append("<td class=\"tbitem-status text-center\">" + imgStatus + "</td>");
                    display.Append("<td>" + oNewsModel.NgayTao.ToString("dd/MM/yyyy") + "</td>");
                    display.Append("<td>" + HttpUtility.HtmlEncode(oNewsModel.LOAI_BAI_VIET.Ten) + "</td>");
                    display.Append("<td class=\"tbitem-action text-center\">");
                    display.Append("<a href=\"" + urlUpdate + "\" class=\"btn btn-primary btn-circle\" title=\"Cập nhật\">");
                    display.Append("<i class=\"fa fa-edit\"></i>");
                    display.Append("</a>");
                    // Deletion goes through a modal: the button passes the delete URL to the page
                    // script DeleteItems instead of linking to it directly.
                    display.Append("<button data-toggle=\"modal\" data-target=\"#modalDeleteItems\" onclick=\"return DeleteItems('" + urlDelete + "')\" class=\"btn btn-danger btn-circle\" type=\"button\" title=\"Xóa\">");
                    display.Append("<i class=\"fa fa-times\"></i>");
                    display.Append("</button>");
                    display.Append("</td>");
                    display.Append("</tr>");
                }
                lstNews.InnerHtml = display.ToString();
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/News/Add.aspx");
        }
    }
}
