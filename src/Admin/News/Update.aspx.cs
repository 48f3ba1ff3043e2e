/*
 * Edits one news post named by the ID query value. The first request fills the form from the
 * stored record. The save handler reloads the record, optionally swaps its image for a newly
 * uploaded one, copies the form values onto it and saves. Outcomes go through Session["Info"] when
 * a redirect follows, and straight into the info element when the page stays.
 */
using DraleLio.DAO;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.News
{
    public partial class Update : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID tin tuc
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/News/Index.aspx");
                }
                else
                {
                    // Loading only on the first request keeps the user's edited values on
                    // postback; running LoadData again would overwrite them with the stored ones
                    // before btnAdd_Click reads them.
                    if (!IsPostBack)
                    {
                        LoadData();
                    }
                }
            }
        }

        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            // Shows a message left by an earlier redirect, such as a rejected upload, once and
            // then clears it.
            if ((Session["Info"] as string) != "")
            {
                info.InnerHtml = Session["Info"] as string;
                Session["Info"] = "";
            }

            int ID = int.Parse(Request.QueryString["ID"]);
            BAI_VIET oNewsModel = BaiVietModels.GetByID(ID);
            if (oNewsModel != null)
            {
                txtNewsName.Value = oNewsModel.TieuDe;
                txtSummary.Value = oNewsModel.NoiDungTomTat;
                txtContent.Value = oNewsModel.NoiDungChiTiet;

                //load danh sach cac loai tin tuc
                lstNewsType.InnerHtml = LoaiBaiVietModels.SelectNewsType(oNewsModel.IDLoaiBaiViet);

                // The preview falls back to default.png when the post has no image name.
                imgBackground.ImageUrl = this.ResolveClientUrl("~/images/blog/default.png");
                if (oNewsModel.Hinh != null)
                {
                    imgBackground.ImageUrl = this.ResolveClientUrl("~/images/blog/" + oNewsModel.Hinh);
                }
            }
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the title is required; summary, content and image may be left empty.
            if (txtNewsName.Value != "")
            {
                int ID = int.Parse(Request.QueryString["ID"]);
                BAI_VIET oNewsModel = BaiVietModels.GetByID(ID);

                //upload file
                string file;
                // An empty name from UploadImage means the file was rejected: the page reloads
                // with the same ID and shows the message, and Response.Redirect ends the request
                // there, so no form values are saved. Otherwise the old image file is deleted and
                // the new name stored on the record.
                if (imgRoot.HasFile)
                {
                    file = Utils.UploadImage(imgRoot.PostedFile, this.ResolveClientUrl("~/images/blog/"));
                    if (file == string.Empty)
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Vui lòng chọn file đúng định dạng !!!</div>";
                        Response.Redirect("~/Admin/News/Update.aspx?ID=" + Request.QueryString["ID"]);
                    }
                    else
                    {
                        //delete file
                        Utils.DeleteFile(this.ResolveClientUrl("~/images/blog/" + oNewsModel.Hinh));

                        //set path image
                        oNewsModel.Hinh = file;
                    }
                }

                //set value to model
                oNewsModel.IDLoaiBaiViet = int.Parse(Request.Form["newsType"]);
                // The category was read above from the posted form field newsType rather than a
                // server control; the remaining fields are copied as entered.
                oNewsModel.NoiDungChiTiet = txtContent.Value;
                oNewsModel.NoiDungTomTat = txtSummary.Value;
                oNewsModel.TieuDe = txtNewsName.Value;

                //action
                bool result = BaiVietModels.Update(oNewsModel);
                // Success returns to the list with a stored message; failure keeps the page and
                // the entered values, with an inline message.
                if (result == true)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật tin tức thành công !!!</div>";
                    Response.Redirect("~/Admin/News/Index.aspx");
                }
                else
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/News/Index.aspx");
        }
    }
}
