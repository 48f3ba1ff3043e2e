/*
 * Lists every account for a super-admin as table rows of raw HTML. Page_Load checks
 * CheckAuthentication("SAdmin") and redirects anyone else. On first load LoadData shows and clears
 * any Session["Info"] message left by another page, then writes one row per NGUOI_DUNG from
 * DAO.NguoiDungModels.GetAll. Each row carries a delete button that passes a Delete.aspx URL to
 * the client-side DeleteItems handler behind a modal. btnAdd_Click only redirects to the add page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.Account
{
    public partial class Index : System.Web.UI.Page
    {
        #region properties

        #endregion

        #region events
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("SAdmin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
            else
            {
                Response.Redirect("~/Admin/Account/Home.aspx");
            }
        }
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if(((string)Session["Info"]) != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            List<NGUOI_DUNG> lst = DAO.NguoiDungModels.GetAll();
            // With no accounts the loop is skipped and lstAccount keeps the markup it has in the
            // page.
            if (lst.Count > 0)
            {
                StringBuilder builder = new StringBuilder();
                string urlDelete, roleAccount;
                foreach (NGUOI_DUNG account in lst)
                {
                    // ResolveClientUrl turns the ~ path into one the browser can follow from this
                    // page, and the account ID travels in the query string.
                    urlDelete = ResolveClientUrl("~/Admin/Account/Delete.aspx?ID=" + account.ID);
                    roleAccount = "Admin";
                    // Only role 1 is shown as Super Admin; every other IDLoaiNguoiDung value,
                    // including 2 from the add form, shows as Admin.
                    if (account.IDLoaiNguoiDung == 1)
                        roleAccount = "Super Admin";
                    builder.Append("<tr class=\"odd gradePhone\">");
                    // User-entered text is HTML-encoded before it goes into the raw markup.
                    // roleAccount is always one of two fixed strings, so it is appended as is.
                    builder.Append("<td>" + HttpUtility.HtmlEncode(account.TenDangNhap) + "</td>");
                    builder.Append("<td>" + HttpUtility.HtmlEncode(account.HoTen) + "</td>");
                    builder.Append("<td>" + HttpUtility.HtmlEncode(account.Email) + "</td>");
                    builder.Append("<td>" + HttpUtility.HtmlEncode(account.DiaChi) + "</td>");
                    builder.Append("<td>" + roleAccount + "</td>");
                    builder.Append("<td class=\"tbitem-action text-center\">");
                    builder.Append("<button data-toggle=\"modal\" data-target=\"#modalDeleteItems\" onclick=\"return DeleteItems('" + urlDelete + "')\" class=\"btn btn-danger btn-circle\" type=\"button\" title=\"Xóa\">");
                    builder.Append("<i class=\"fa fa-times\"></i>");
                    builder.Append("</button>");
                    builder.Append("</td>");
                    builder.Append("</tr>");
                }
                lstAccount.InnerHtml = builder.ToString();
            }
        }
        #endregion

        #region functions
        #endregion

        #region SupportMethod
        #endregion

        #region SupportEvent

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Account/Add.aspx");
        }
      
        #endregion

      
    }
}
