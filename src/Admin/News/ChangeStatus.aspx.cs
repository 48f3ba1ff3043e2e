/*
 * Sets an article's status from the ID and Status query values, then returns to the news list with
 * the outcome in Session["Info"]; the page has no markup of its own.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.News
{
    public partial class ChangeStatus : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                var ID = Request.QueryString["ID"] ?? string.Empty;
                // Without an ID nothing changes, and the redirect ends the request.
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/News/Index.aspx");
                }
                else
                {
                    // Status must parse as a byte, 0 to 255. A missing or out-of-range value
                    // throws, as does a non-numeric ID.
                    byte tinhTrang = byte.Parse(Request.QueryString["Status"]);
                    bool flag = DAO.BaiVietModels.UpdateStatus(int.Parse(ID), tinhTrang);
                    if (flag)
                    {
                        Session["Info"] = "<div class='alert alert-success'>Đổi trạng thái tin tức thành công !!!</div>";
                    }
                    else
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                    }
                    Response.Redirect("~/Admin/News/Index.aspx");
                }
            }
        }
    }
}
