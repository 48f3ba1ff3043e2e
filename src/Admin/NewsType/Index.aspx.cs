/*
 * Lists news categories for an admin as raw HTML table rows. On first load LoadData shows and
 * clears any Session["Info"] message left by the add, update or delete pages. It then writes one
 * row per LOAI_BAI_VIET from GetAll, with name, description and ordinal. Each row also has an edit
 * link to Update.aspx and a delete button that hands the Delete.aspx URL to the client-side
 * DeleteItems handler.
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

namespace DraleLio.Admin.NewsType
{
    public partial class Index : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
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
            if (((string)Session["Info"]) != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            List<LOAI_BAI_VIET> lst = DAO.LoaiBaiVietModels.GetAll();
            // With no categories, lstNewsType keeps its page markup.
            if (lst.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                string urlUpdate,urlDelete;
                foreach (LOAI_BAI_VIET banner in lst)
                {
                    // Both URLs carry the category ID in the query string, which Update.aspx and
                    // Delete.aspx read.
                    urlUpdate = ResolveClientUrl("~/Admin/NewsType/Update.aspx?ID=" + banner.ID);
                    urlDelete = ResolveClientUrl("~/Admin/NewsType/Delete.aspx?ID=" + banner.ID);
                    builder.Append("<tr class=\"odd gradePhone\">");
                    // Name and description are HTML-encoded; ThuTu is a number and is appended
                    // directly.
                    builder.Append("<td>" + HttpUtility.HtmlEncode(banner.Ten) + "</td>");
                    builder.Append("<td>" + HttpUtility.HtmlEncode(banner.MoTa) + "</td>");
                    builder.Append("<td>" + banner.ThuTu + "</td>");
                    builder.Append("<td class=\"text-center\">");
                    builder.Append("<a href=\"" + urlUpdate + "\" class=\"btn btn-primary btn-circle\" title=\"Cập nhật\">");
                    builder.Append("<i class=\"fa fa-edit\"></i>");
                    builder.Append("</a>");
                    builder.Append("<button data-toggle=\"modal\" data-target=\"#modalDeleteItems\" onclick=\"return DeleteItems('" + urlDelete + "')\" class=\"btn btn-danger btn-circle\" type=\"button\" title=\"Xóa\">");
                    builder.Append("<i class=\"fa fa-times\"></i>");
                    builder.Append("</button>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                }
                lstNewsType.InnerHtml = builder.ToString();
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/NewsType/Add.aspx");
        }
    }
}
