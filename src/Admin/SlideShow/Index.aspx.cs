/*
 * Renders the admin slide list page. After Utils.CheckAuthentication("Admin") passes, the first
 * GET reads every slide through SlideShowModels.GetAll and writes table rows as raw HTML into
 * lstSlideShow. Each row links to the Update, Delete and ChangeStatus pages for that slide. A
 * one-shot message left in Session["Info"] by another page, such as Update after a successful
 * save, is shown in info and then cleared. The add button only redirects to Add.aspx.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.SlideShow
{
    public class Index : System.Web.UI.Page
    {
        protected HtmlGenericControl info;
        protected HtmlGenericControl lstSlideShow;
        protected Button btnAdd;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                // Rows are built only on the first request, not on postbacks such as the add
                // button click.
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }

        //load data
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            // Show thông tin 
            if ((string)Session["Info"] != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            // load danh sách slide
            List<SLIDESHOW> list = DAO.SlideShowModels.GetAll();
            if (list.Count > 0)
            {
                StringBuilder str = new StringBuilder();
                string link_Update, link_Delete, link_Status, link_img;
                foreach (SLIDESHOW item in list)
                {
                    //link thao tác
                    link_Update = ResolveClientUrl("~/Admin/SlideShow/Update.aspx?ID=" + item.ID);
                    link_Delete = ResolveClientUrl("~/Admin/SlideShow/Delete.aspx?ID=" + item.ID);
                    link_Status = ResolveClientUrl("~/Admin/SlideShow/ChangeStatus.aspx?ID=" + item.ID + "&Status=" + item.TrangThai);
                    link_img = ResolveClientUrl("~/images/slides/default.png");
                    // A null HinhAnh falls back to default.png in the same slides folder.
                    if (item.HinhAnh != null) link_img = ResolveClientUrl("~/images/slides/" + item.HinhAnh);
                    // Any TrangThai other than 0 shows a blue check button, while 0 shows a red
                    // lock button; both link to the same status URL, which carries the slide's
                    // current TrangThai next to its ID.
                    string TrangThai = "<a href=\"" + link_Status + "\" title=\"Hiển thị\" class=\"btn btn-primary btn-circle\"><i class=\"fa fa-check\"></i></a>";
                    if (item.TrangThai == 0)
                        TrangThai = "<a href=\"" + link_Status + "\" title=\"Khóa\" class=\"btn btn-danger btn-circle\"><i class=\"fa fa-lock\"></i></a>";
                    //str danh sách 
                    str.Append("<tr class=\"odd gradePhone\">");
                    str.Append("<td>" + item.TieuDe + "</td>");
                    str.Append("<td class=\"tbitem-img text-center\"><img src=\"" + link_img + "\"></td>");
                    str.Append("<td class=\"text-center\">" + item.ThuTu + "</td>");
                    str.Append("<td class=\"text-center\">" + TrangThai + "</td>");
                    str.Append("<td class=\"tbitem-action text-center\">");
                    str.Append("<a href=\"" + link_Update + "\" class=\"btn btn-primary btn-circle\" title=\"Cập nhật\">");
                    str.Append("<i class=\"fa fa-edit\"></i>");
                    str.Append("</a>");
                    // Delete does not navigate directly: the button opens the #modalDeleteItems
                    // dialog and hands the delete URL to the client-side DeleteItems function.
                    str.Append("<button data-toggle=\"modal\" data-target=\"#modalDeleteItems\" onclick=\"return DeleteItems('" + link_Delete + "')\" class=\"btn btn-danger btn-circle\" type=\"button\" title=\"Xóa\">");
                    str.Append("<i class=\"fa fa-times\"></i>");
                    str.Append("</button>");
                    str.Append("</td>");
                    str.Append("</tr>");
                }
                // When the list is empty this is skipped, so lstSlideShow keeps whatever markup
                // the page declares.
                lstSlideShow.InnerHtml = str.ToString();
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/SlideShow/Add.aspx");
        }
    }
}
