/*
 * Lets an admin create a product. The first load shows any pending message and fills the
 * product-type selector. The Add button checks the form, inserts a product row, then stores each
 * accepted uploaded image against it. Messages travel between requests in Session["Info"]: a
 * handler writes an alert there and redirects, and the next LoadData shows it once and clears it.
 * On success the page redirects to itself, so the form returns empty with the success alert; on
 * failure it stays and writes the error straight into info.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.Admin.Product
{
    public class Add : Page
    {
        /// <summary>
        /// Receives alert HTML, either taken from Session["Info"] in LoadData or written directly
        /// by btnAdd_Click.
        /// </summary>
        protected HtmlGenericControl info;
        protected HtmlInputText txtProductName;
        /// <summary>
        /// Filled with select markup from LoaiSanPhamModels; the chosen value comes back in the
        /// posted form field productType, not through this control.
        /// </summary>
        protected HtmlGenericControl lstProductType;
        protected HtmlInputText txtPrice;
        protected HtmlInputText txtQuantity;
        protected FileUpload fUpload;
        protected HtmlInputText txtBrand;
        protected HtmlTextArea txtSummary;
        protected HtmlTextArea txtContent;
        protected HtmlTextArea txtInfoMore;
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
                // Data loads only on the first GET, so a postback keeps what the user typed.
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
                // Clearing the value makes the message show once; the next load sees an empty
                // string and leaves info empty.
                Session["Info"] = "";
            }
            ListTypeProduct();
        }
        #endregion

        #region Events
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            
            long donGia;
            int soLuong;
            // The form passes when these all hold: name and content are not both empty (either one
            // is enough), at least one posted file has a name Utils.IsImage accepts, the price
            // parses as a long after its commas are removed, and the quantity parses as an int.
            // For example, a price of "1,250,000" becomes 1250000.
            if (txtProductName.Value+txtContent.Value != "" && fUpload.PostedFiles.Any(f => Utils.IsImage(f.FileName))
                && long.TryParse(txtPrice.Value.Replace(",",""), out donGia) && int.TryParse(txtQuantity.Value, out soLuong))
            {
                var entity = new SAN_PHAM();
                // New products start with DacBiet 1 and TrangThai 1, which Index renders as the
                // special star and the shown check.
                entity.DacBiet = 1;
                entity.DonGia = donGia;
                entity.GiamGia = 0;
                // Throws if the productType field is missing or not a number.
                entity.IDLoaiSanPham = long.Parse(Request.Form["productType"]);
                entity.MoTaChiTiet = txtContent.Value;
                entity.MoTaTomTat = txtSummary.Value;
                entity.MetaDescription = txtMetaDescription.Value;
                entity.MetaKeyword = txtMetaKeyword.Value;
                entity.MetaTitle = txtMetaTitle.Value;
                entity.NgayBatDau = null;
                entity.NgayKetThuc = null;
                entity.NgaySua = DateTime.Now;
                entity.NgayThem = DateTime.Now;
                entity.SoLuong = soLuong;
                entity.TenSanPham = txtProductName.Value;
                entity.ThuongHieu = txtBrand.Value;
                entity.ThongTinThem = txtInfoMore.Value;
                entity.TrangThai = 1;
                entity.Xoa = 0;
                // A result above zero is taken as success; zero or less shows the error alert
                // instead.
                long idSanPham = SanPhamModels.Add(entity);
                if (idSanPham > 0)
                {
                    var tmpLstImage = new List<HINH_SAN_PHAM>();
                    if (fUpload.HasFiles)
                    {
                        foreach (HttpPostedFile postedFile in fUpload.PostedFiles)
                        {
                            // UploadImage returns an empty name for a file it rejects, and that
                            // file is skipped, so the list can end up shorter than the upload or
                            // even empty.
                            string newFileName = Utils.UploadImage(postedFile, "~/images/products/");
                            if (newFileName == string.Empty)
                            {
                                continue;
                            }
                            tmpLstImage.Add(new HINH_SAN_PHAM{
                                Hinh = newFileName,
                                IDSanPham = entity.ID
                            });
                        }
                        // All accepted images are passed in one batch.
                        HinhSanPhamModels.Add(tmpLstImage);
                    }
                    Session["Info"] = "<div class='alert alert-success'>Thêm sản phẩm thành công !!!</div>";
                    // Response.Redirect ends the request here; the next GET shows the message from
                    // Session.
                    Response.Redirect("~/Admin/Product/Add.aspx");
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin sản phẩm !!!</div>";
            }
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Product/Index.aspx");
        }

        private void ListTypeProduct()
        {
            lstProductType.InnerHtml = LoaiSanPhamModels.ShowSelectProductType(true);
        }

        #endregion
    }
}
