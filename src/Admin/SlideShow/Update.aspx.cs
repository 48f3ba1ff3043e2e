/*
 * Edits one slide identified by the ID query value, and a request without ID is sent back to
 * Index. The first authenticated GET fills the form from SlideShowModels.GetByID. On save, the
 * form is checked and the slide is read again. An optional new image then replaces the old file,
 * the edited fields are copied onto the entity, and SlideShowModels.Update persists it. Success
 * leaves a message in Session["Info"] and redirects to Index, which displays it; failures are
 * shown in info on this page.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.SlideShow
{
    public class Update : System.Web.UI.Page
    {
        protected HtmlGenericControl info;
        protected HtmlInputText txtSlideName;
        protected FileUpload fUpload;
        protected Image imgSlide;
        protected HtmlInputText txtOrdinal;
        protected HtmlInputText txtLink;
        protected HtmlTextArea txtSummary;
        protected Button btnAdd;
        protected Button btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                string ID = Request.QueryString["ID"] ?? string.Empty;
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/SlideShow/Index.aspx");
                }
                else
                {
                    // The form is filled only on the first request, so values typed before a
                    // postback are not overwritten with stored ones.
                    if (!IsPostBack)
                    {
                        LoadData();
                    }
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
            // load thông tin
            long ID = long.Parse(Request.QueryString["ID"]);
            SLIDESHOW item = DAO.SlideShowModels.GetByID(ID);
            // An unknown ID leaves the form empty rather than redirecting.
            if (item != null)
            {
                txtLink.Value = item.Link;
                txtOrdinal.Value = item.ThuTu.ToString();
                txtSlideName.Value = item.TieuDe;
                txtSummary.Value = item.MoTa;
                imgSlide.ImageUrl = ResolveClientUrl("~/images/slides/default.png");
                if (item.HinhAnh != null)
                {
                    imgSlide.ImageUrl = ResolveClientUrl("~/images/slides/" + item.HinhAnh);
                }
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            //điều kiện kiểm tra form
            int thuTu;
            // Saving needs a non-empty slide name and an ordinal that parses as int; for example
            // "3" passes, while "" or "abc" shows the missing-information message.
            if (txtSlideName.Value != "" && int.TryParse(txtOrdinal.Value, out thuTu))
            {
                long ID = long.Parse(Request.QueryString["ID"]);
                SLIDESHOW item = DAO.SlideShowModels.GetByID(ID);
                //check upload file
                if (fUpload.HasFile)
                {
                    string img = Utils.UploadImage(fUpload.PostedFile, "~/images/slides/");
                    // An empty name returned by Utils.UploadImage is treated as a rejected file
                    // format.
                    if (img == string.Empty)
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Vui lòng chọn file đúng định dạng !!!</div>";
                        // Response.Redirect with one argument ends the response, so nothing below
                        // runs and the slide is not updated.
                        Response.Redirect("~/Admin/SlideShow/Update.aspx?ID=" + Request.QueryString["ID"]);
                    }
                    else
                    {
                        //delete old image
                        Utils.DeleteFile(ResolveClientUrl("~/images/slides/" + item.HinhAnh));
                        item.HinhAnh = img;
                    }
                }
                // cập nhật thông tin slide
                item.Link = txtLink.Value.Replace("http://", "").Replace("https://", "").TrimEnd('/');
                item.MoTa = txtSummary.Value;
                item.ThuTu = thuTu;
                item.TieuDe = txtSlideName.Value;

                //Call Models update information 
                bool checkExec = DAO.SlideShowModels.Update(item);
                if (checkExec)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật slide thành công !!!</div>";
                    Response.Redirect("~/Admin/SlideShow/Index.aspx");
                }//end if               
                else
                {
                    // On failure the page stays put and the form keeps what the user entered.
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
    }
}
