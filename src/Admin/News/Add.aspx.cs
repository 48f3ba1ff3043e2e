/*
 * Lets an admin add a news article. On first load the page shows any Session["Info"] message and
 * fills lstNewsType with the select markup from LoaiBaiVietModels.SelectNewsType(0). On postback
 * btnAdd_Click requires a title and content, optionally uploads a cover image into ~/images/blog/,
 * and saves a BAI_VIET credited to the signed-in NGUOI_DUNG. Outcomes that redirect go through
 * Session["Info"] back to this same page, so the form comes back empty with the message.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.News
{
    public partial class Add : System.Web.UI.Page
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
            lstNewsType.InnerHtml = DAO.LoaiBaiVietModels.SelectNewsType(0);
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtNewsName.Value != "" && txtContent.Value != "")
            {
                NGUOI_DUNG user = (NGUOI_DUNG)System.Web.HttpContext.Current.Session["NGUOI_DUNG"];
                BAI_VIET item = new BAI_VIET();
                string url;
                // Without a file, Hinh is left unset and the article is saved with no image.
                if (imgRoot.HasFile)
                {
                    url = DAO.Utils.UploadImage(imgRoot.PostedFile, ResolveClientUrl("~/images/blog/"));
                    // UploadImage returns an empty string for a rejected file. Response.Redirect
                    // then ends the request, so the article is not saved.
                    if (url == string.Empty)
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Vui lòng chọn file đúng định dạng !!!</div>";
                        Response.Redirect("~/Admin/News/Add.aspx");
                    }
                    else
                    {
                        item.Hinh = url;
                    }
                }
                // "newsType" is the name of the select written into lstNewsType; int.Parse throws
                // if that field is missing or not a number.
                item.IDLoaiBaiViet = int.Parse(Request.Form["newsType"]);
                item.NgayTao = DateTime.Now;
                item.NguoiTao = user.ID;
                item.NoiDungChiTiet = txtContent.Value;
                item.NoiDungTomTat = txtSummary.Value;
                item.TieuDe = txtNewsName.Value;
                // New articles start with TrangThai 1; ChangeStatus.aspx sets other values later.
                item.TrangThai = 1;
                bool flag = DAO.BaiVietModels.Add(item);
                if (flag)
                {
                    Session["Info"] = "<div class='alert alert-success'>Thêm tin tức thành công !!!</div>";
                    Response.Redirect("~/Admin/News/Add.aspx");
                }
                else
                {
                    // A failed save keeps the user on the page with the posted values.
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }     }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/News/Index.aspx");
        }
    }
}
