/*
 * Creates a product type from the form. An optional image is uploaded first, the parent type is
 * read from the posted productType field, and the new record is saved as visible and flagged for
 * the home page. On success the page reloads empty with a one-time message from Session["Info"],
 * so several types can be added in a row.
 */
using DraleLio.DAO;
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.ProductType
{
    public partial class Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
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
            if ((Session["Info"] as string) != "")
            {
                info.InnerHtml = Session["Info"] as string;
                Session["Info"] = "";
            }

            // The parent-type selector comes back as HTML markup and is inserted as is; it posts
            // the productType field that is read on save.
            lstProductType.InnerHtml = LoaiSanPhamModels.ShowSelectProductType(false);
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtProductName.Value != "")
            {
                LOAI_SAN_PHAM oModel = new LOAI_SAN_PHAM();
                //upload ảnh
                string path = "";
                // Without a file the image path stays "", and that value is stored as the type's
                // image name.
                if (fUpload.HasFile)
                {
                    path = Utils.UploadImage(fUpload.PostedFile, "~/images/producttype/");
                }

                //set gia tri vao model
                oModel.DacBiet = 1;
                oModel.MaLoaiCha = long.Parse(Request.Form["productType"]);
                oModel.MetaDescription = txtMetaDescription.Value;
                oModel.MetaKeyword = txtMetaKeyword.Value;
                oModel.MetaTitle = txtMetaTitle.Value;
                oModel.MoTa = txtSummary.Value;
                oModel.NgaySua = DateTime.Now;
                oModel.NgayTao = DateTime.Now;
                oModel.TenLoai = txtProductName.Value;
                // New types start with TrangThai 1 and, set above, DacBiet 1; the index page shows
                // these as visible and shown on the home page.
                oModel.TrangThai = 1;
                oModel.HinhAnh = path;

                //thuc hien them vao database
                bool result = LoaiSanPhamModels.Add(oModel);
                if (result == true)
                {
                    Session["Info"] = "<div class='alert alert-success'>Thêm loại sản phẩm thành công !!!</div>";
                    Response.Redirect("~/Admin/ProductType/Add.aspx");
                }
                else
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
            }
            else
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập tên loại sản phẩm !!!</div>";
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/ProductType/Index.aspx");
        }
    }
}
