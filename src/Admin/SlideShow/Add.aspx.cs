/*
 * Creates a slideshow entry from a title, an uploaded image, a link and a description. The image
 * is stored under the slides folder first; if it is rejected, the page stores an error and
 * redirects to itself. The new slide is placed after the current last one and starts enabled. On
 * success the user goes to the slide list, with the message in Session["Info"].
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.Admin.SlideShow
{
    public class Add : Page
    {
        protected HtmlGenericControl info;
        protected HtmlInputText txtSlideName;
        protected FileUpload fUpload;
        protected HtmlInputText txtLink;
        protected HtmlTextArea txtSummary;
        protected Button btnAdd;
        protected Button btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }

        #region Private
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if ((string)Session["Info"] != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
        }
        #endregion

        #region Events
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // A title and a file are both required.
            if (txtSlideName.Value != "" && fUpload.HasFile)
            {
                var entity = new SLIDESHOW();
                string URL_IMG = "";
                if (fUpload.HasFile) {
                    URL_IMG = Utils.UploadImage(fUpload.PostedFile, "~/images/slides/");
                    // A rejected file gives an empty name; the redirect ends the request before
                    // anything is saved.
                    if (URL_IMG == string.Empty)
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Vui lòng chọn file đúng định dạng !!!</div>";
                        Response.Redirect("~/Admin/SlideShow/Add.aspx");
                    }
                    else
                    {
                        entity.HinhAnh = URL_IMG;
                    }
                }
                entity.Link = txtLink.Value.Replace("http://", "").Replace("https://", "").TrimEnd('/');
                entity.MoTa = txtSummary.Value;
                // The new slide goes one past the current ordinal; if GetCurrentOrdinal returns 4,
                // the slide gets 5.
                entity.ThuTu = SlideShowModels.GetCurrentOrdinal()+1;
                entity.TieuDe = txtSlideName.Value;
                // A newly added slide starts with TrangThai 1.
                entity.TrangThai = 1;
                bool rs = SlideShowModels.Add(entity);
                if (rs)
                {
                    Session["Info"] = "<div class='alert alert-success'>Thêm slide thành công !!!</div>";
                    Response.Redirect("~/Admin/SlideShow/Index.aspx");
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin slide !!!</div>";
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/SlideShow/Index.aspx");
        }
        #endregion
    }
}
