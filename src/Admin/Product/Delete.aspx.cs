/*
 * Deletes the product named by the ID query value, records the outcome in Session["Info"] and
 * returns to the product list.
 */
using System;
using System.Web.UI;
using DraleLio.DAO;

namespace DraleLio.Admin.Product
{
    public class Delete : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                string id = Request.QueryString["ID"] != null ? Request.QueryString["ID"] : string.Empty;
                // A missing ID or a failed Utils.CheckAntiForgeryToken sends the user back to the
                // list; the redirect ends the request, so no delete happens.
                if (id == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    Response.Redirect("~/Admin/Product/Index.aspx");
                }
                // long.Parse throws on a non-numeric ID.
                bool rs = SanPhamModels.Delete(long.Parse(id));
                if(rs)
                {
                    Session["Info"] = "<div class='alert alert-success'>Xóa sản phẩm thành công !!!</div>";
                }
                else
                {
                    Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
                Response.Redirect("~/Admin/Product/Index.aspx");
            }
        }
    }
}
