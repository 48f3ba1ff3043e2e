/*
 * Edits a product category named by the ID query value. The first GET fills the form from
 * LoaiSanPhamModels and shows the category image, falling back to default.png when none is stored.
 * Saving reloads the category, optionally swaps in a newly uploaded image, copies the text fields,
 * and calls LoaiSanPhamModels.Update. Results reach the next page through Session["Info"].
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.Admin.ProductType
{
    public class Update : Page
    {
        protected HtmlGenericControl info;
        protected HtmlInputText txtProductName;
        protected FileUpload fUpload;
        /// <summary>
        /// Displays the category's current image, or the default one.
        /// </summary>
        protected Image imgProductType;
        protected HtmlTextArea txtSummary;
        protected HtmlTextArea txtMetaTitle;
        protected HtmlTextArea txtMetaKeyword;
        protected HtmlTextArea txtMetaDescription;
        protected Button btnAdd;
        protected Button btnCancel;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Kiểm tra quyền truy cập
            if (Utils.CheckAuthentication("Admin"))
            {
                string id = Request.QueryString["ID"] != null ? Request.QueryString["ID"] : string.Empty;
                if (id == string.Empty)
                {
                    // The redirect ends the request, so LoadData never runs without an ID.
                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
                else
                {
                    if (!IsPostBack)
                    {
                        LoadData();
                    }
                }
            }
        }

        #region Private
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if ((string) Session["Info"] != "")
            {
                info.InnerHtml = (string) Session["Info"];
                Session["Info"] = "";
            }
            // long.Parse throws if ID is not numeric.
            long id = long.Parse(Request.QueryString["ID"]);
            var entity = LoaiSanPhamModels.GetByID(id);
            if (entity != null)
            {
                txtProductName.Value = entity.TenLoai;
                txtSummary.Value = entity.MoTa;
                txtMetaTitle.Value = entity.MetaTitle;
                txtMetaKeyword.Value = entity.MetaKeyword;
                txtMetaDescription.Value = entity.MetaDescription;
                // The default image is set first and replaced only when HinhAnh is non-null.
                imgProductType.ImageUrl = ResolveClientUrl("~/images/producttype/default.png");
                if(entity.HinhAnh!=null)
                {
                    imgProductType.ImageUrl = ResolveClientUrl("~/images/producttype/" + entity.HinhAnh);
                }
            }
        }
        #endregion

        #region Events
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Only the category name is required.
            if (txtProductName.Value != "")
            {
                long id = long.Parse(Request.QueryString["ID"]);
                var item = LoaiSanPhamModels.GetByID(id);
                string URL_IMG = string.Empty;
                // Without a new file, the stored HinhAnh stays unchanged.
                if(fUpload.HasFile)
                {
                    //Upload image
                    URL_IMG = Utils.UploadImage(fUpload.PostedFile, ResolveClientUrl("~/images/producttype/"));
                    // An empty name from UploadImage means the file was rejected. The error goes
                    // into Session, and the redirect back to this page with the same ID ends the
                    // request, so none of the fields are saved.
                    if (URL_IMG == string.Empty)
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Vui lòng chọn file đúng định dạng !!!</div>";
                        Response.Redirect(string.Format("~/Admin/ProductType/Update.aspx?ID={0}", Request.QueryString["ID"]));
                    }
                    else
                    {
                        //Xoá hình trước đó
                        Utils.DeleteFile(ResolveClientUrl("~/images/producttype/" + item.HinhAnh));
                        //Gán link hình vào dữ liệu
                        item.HinhAnh = URL_IMG;
                    }
                }
                // The text fields are copied after the image step, which a rejected upload never
                // gets past.
                item.TenLoai = txtProductName.Value;
                item.MoTa = txtSummary.Value;
                item.MetaTitle = txtMetaTitle.Value;
                item.MetaKeyword = txtMetaKeyword.Value;
                item.MetaDescription = txtMetaDescription.Value;
                // On success the user goes to the category list; on failure the page stays and
                // shows the error in info.
                bool result = LoaiSanPhamModels.Update(item);
                if (result)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật loại sản phẩm thành công !!!</div>";
                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/ProductType/Index.aspx");
        }

        #endregion
    }
}
