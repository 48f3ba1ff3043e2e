/*
 * Deletes one news post named by the ID query value. It removes the post's image file first, then
 * the record, and reports the result through Session["Info"] before redirecting to the news list.
 * A missing ID or a failed anti-forgery check skips the deletion and goes straight to the list.
 */
using DraleLio.DAO;
using System;
using System.Web.UI;

namespace DraleLio.Admin.News
{
    public partial class Delete : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID tin tuc
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    Response.Redirect("~/Admin/News/Index.aspx");
                }
                else
                {
                    //delete file
                    BAI_VIET model = BaiVietModels.GetByID(int.Parse(ID));
                    // The record is read before deletion so its image name is still available. If
                    // no record is found, the file step is skipped but the delete is still
                    // attempted.
                    if (model != null)
                        Utils.DeleteFile(this.ResolveClientUrl("~/images/blog/" + model.Hinh));

                    //delete
                    bool result = BaiVietModels.Delete(int.Parse(ID));
                    if (result == true)
                        Session["Info"] = "<div class='alert alert-success'>Xóa tin tức thành công !!!</div>";
                    else
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";

                    Response.Redirect("~/Admin/News/Index.aspx");
                }
            }
        }
    }
}
