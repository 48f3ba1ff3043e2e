/*
 * Deletes the news category named by the ID query value and returns to the category list,
 * reporting the result through Session["Info"].
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.NewsType
{
    public partial class Delete : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                var ID = Request.QueryString["ID"] ?? string.Empty;
                // A missing ID or a failed Utils.CheckAntiForgeryToken sends the user back without
                // deleting. The redirect ends the request, so the delete branch never runs in
                // either case.
                if (ID == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    Response.Redirect("~/Admin/NewsType/Index.aspx");
                }
                else
                {
                    // int.Parse throws on a non-numeric ID.
                    bool flag = DAO.LoaiBaiVietModels.Delete(int.Parse(ID));
                    if (flag)
                    {
                        Session["Info"] = "<div class='alert alert-success'>Xóa loại tin tức thành công !!!</div>";
                    }
                    else
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                    }
                    Response.Redirect("~/Admin/NewsType/Index.aspx");
                }
            }
        }
    }
}
