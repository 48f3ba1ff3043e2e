/*
 * Deletes the slide named by the ID query value along with its image file, records the outcome in
 * Session["Info"], and returns to the slide list.
 */
using System;
using System.Web.UI;
using DraleLio.DAO;

namespace DraleLio.Admin.SlideShow
{
    public class Delete : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                string id = Request.QueryString["ID"] != null ? Request.QueryString["ID"] : string.Empty;
                // A missing ID or a failed Utils.CheckAntiForgeryToken redirects to the list, and
                // the redirect ends the request before anything is deleted.
                if (id == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    Response.Redirect("~/Admin/SlideShow/Index.aspx");
                }   
                // The slide is looked up first so its image file can be removed before the row; an
                // unknown ID skips the file delete.
                var entity = SlideShowModels.GetByID(long.Parse(id));
                if (entity != null)
                    Utils.DeleteFile(ResolveClientUrl("~/images/slides/"+entity.HinhAnh));
                // The image file has already been deleted at this point, whatever the database
                // delete returns.
                bool result = SlideShowModels.Delete(long.Parse(id));
                if(result)
                {
                    Session["Info"] = "<div class='alert alert-success'>Xóa Slide thành công !!!</div>";
                }
                else
                {
                    Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
                Response.Redirect("~/Admin/SlideShow/Index.aspx");
            }
        }
    }
}
