/*
 * Edits an existing product named by the ID query value. On the first GET, LoadData copies the
 * stored product into the form and renders the product-type selector with its current type marked.
 * It also builds a modal listing the product's images, each with a delete link handled by page
 * script. The Save button reloads the product by ID, overwrites its editable fields from the form,
 * adds any newly uploaded images alongside the existing ones, then saves the product. Alerts reach
 * the next page through Session["Info"], as on the other admin product pages.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.Admin.Product
{
    public class Update : Page
    {
        protected HtmlGenericControl info;
        protected HtmlInputText txtProductName;
        protected HtmlGenericControl lstProductType;
        protected HtmlInputText txtPrice;
        protected HtmlInputText txtQuantity;
        protected FileUpload fUpload;
        /// <summary>
        /// Receives the image-delete button and modal built by ShowImagesForDelete.
        /// </summary>
        protected HtmlGenericControl lstImages;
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
                // Without an ID nothing loads and the user goes back to the list.
                string id = Request.QueryString["ID"] != null ? Request.QueryString["ID"] : string.Empty;
                if (id == string.Empty)
                {
                    Response.Redirect("~/Admin/Product/Index.aspx");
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
            if ((string)Session["Info"] != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
            // long.Parse throws if ID is not numeric; Page_Load only ensures the value is present.
            long id = long.Parse(Request.QueryString["ID"]);
            var entity = SanPhamModels.GetByID(id);
            // When no product has this ID the fields stay empty, but the image modal below is
            // still built.
            if(entity!=null)
            {
                txtBrand.Value = entity.ThuongHieu;
                txtContent.Value = entity.MoTaChiTiet;
                txtInfoMore.Value = entity.ThongTinThem;
                txtMetaDescription.Value = entity.MetaDescription;
                txtMetaKeyword.Value = entity.MetaKeyword;
                txtMetaTitle.Value = entity.MetaTitle;
                // Shown with thousands separators, so 1250000 appears as 1,250,000; btnAdd_Click
                // strips the commas again before parsing.
                txtPrice.Value = entity.DonGia.ToString("###,###");
                txtProductName.Value = entity.TenSanPham;
                txtQuantity.Value = entity.SoLuong.ToString();
                txtSummary.Value = entity.MoTaTomTat;
                // ShowSelectProductTypeCheck receives the stored type ID, so the current type is
                // pre-chosen.
                lstProductType.InnerHtml = LoaiSanPhamModels.ShowSelectProductTypeCheck(entity.IDLoaiSanPham);
            }
            ShowImagesForDelete(id);
        }
        #endregion

        #region Events
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            long donGia;
            int soLuong;
            // Unlike Add, only the name is required and no image is needed; a price of "1,250,000"
            // parses to 1250000 once the commas are removed.
            if (txtProductName.Value != "" && long.TryParse(txtPrice.Value.Replace(",",""), out donGia) && int.TryParse(txtQuantity.Value, out soLuong))
            {
                long id = long.Parse(Request.QueryString["ID"]);
                // This is a fresh copy from the store, so fields not set below (DacBiet,
                // TrangThai, GiamGia, the promotion dates, NgayThem) keep their stored values.
                var entity = SanPhamModels.GetByID(id);
                entity.DonGia = donGia;
                // Reads the raw productType form field; throws if it is missing or not numeric.
                entity.IDLoaiSanPham = long.Parse(Request.Form["productType"]);
                entity.MoTaChiTiet = txtContent.Value;
                entity.MoTaTomTat = txtSummary.Value;
                entity.MetaDescription = txtMetaDescription.Value;
                entity.MetaKeyword = txtMetaKeyword.Value;
                entity.MetaTitle = txtMetaTitle.Value;
                entity.NgaySua = DateTime.Now;
                entity.SoLuong = soLuong;
                entity.TenSanPham = txtProductName.Value;
                entity.ThuongHieu = txtBrand.Value;
                entity.ThongTinThem = txtInfoMore.Value;
                if (fUpload.HasFiles)
                {
                    var lstImages = new List<HINH_SAN_PHAM>();
                    // Each accepted upload becomes a new image row for this product; existing
                    // images are not removed here, only through the modal's delete links.
                    foreach (HttpPostedFile postedFile in fUpload.PostedFiles)
                    {
                        string newFileName = Utils.UploadImage(postedFile, "~/images/products/");
                        if (newFileName == string.Empty)
                        {
                            continue;
                        }
                        lstImages.Add(new HINH_SAN_PHAM
                        {
                            Hinh = newFileName,
                            IDSanPham = entity.ID
                        });
                    }
                    // Images go to HinhSanPhamModels.Add before SanPhamModels.Update runs, so they
                    // are handed over even when the product update then fails.
                    HinhSanPhamModels.Add(lstImages);
                }
                bool result = SanPhamModels.Update(entity);
                if (result)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật sản phẩm thành công !!!</div>";
                    // On success the page redirects to the list; on failure it stays and shows the
                    // error in info.
                    Response.Redirect("~/Admin/Product/Index.aspx");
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
            Response.Redirect("~/Admin/Product/Index.aspx");
        }

        /// <summary>
        /// Builds a button and a Bootstrap modal with one panel per stored image of the product. A
        /// null or empty list gives a modal with an empty body.
        /// </summary>
        private void ShowImagesForDelete(long IDSanPham)
        {
            StringBuilder sb = new StringBuilder();
            var lstModal = HinhSanPhamModels.GetByIDProduct(IDSanPham);
            sb.Append(@"<button data-toggle=""modal"" data-target=""#modalShowImageProduct"" class=""btn btn-danger"" type=""button"">Xóa Hình Sản Phẩm</button>");
            sb.Append(@"<div aria-hidden=""true"" aria-labelledby=""myModalLabel"" role=""dialog"" tabindex=""-1"" id=""modalShowImageProduct"" class=""modal fade"" style=""display: none;"">");
            sb.Append(@"<div class=""modal-dialog"">");
            sb.Append(@"<div class=""modal-content"">");
            sb.Append(@"<div class=""modal-header"">");
            sb.Append(@"<button aria-hidden=""true"" data-dismiss=""modal"" class=""close"" type=""button"">×</button>");
            sb.Append(@"<h4 id=""myModalLabel"" class=""modal-title"">Xóa Hình Sản Phẩm</h4>");
            sb.Append(@"</div>");
            sb.Append(@"<div class=""modal-body"">");
            if(lstModal !=null && lstModal.Count>0)
            {
                foreach (var item in lstModal)
                {
                    // Image names are stored without a folder, so the products image folder is
                    // prefixed here.
                    string sourceImage = ResolveClientUrl("~/images/products/" + item.Hinh);
                    // Each panel gets its own element id; for example, image 42 gets
                    // deleteImgID42.
                    sb.Append(@"<div class=""col-xs-6"" id=""deleteImgID"+item.ID+@""">");
                    sb.Append(@"<div class=""panel panel-red"">");
                    sb.Append(@"<div class=""panel-heading"">");
                    sb.Append(@"<div class=""row"">");
                    sb.Append(@"<img width=""250"" height=""250"" src=""" + sourceImage+@""" />");
                    sb.Append(@"</div>");
                    sb.Append(@"</div>");
                    // The link's href is #, and the work is done by the DeleteImageProduct script
                    // call, which receives the image ID and then the product ID.
                    sb.Append(@"<a href=""#"" onclick=""DeleteImageProduct(" + item.ID + "," + item.IDSanPham + @")"">");
                    sb.Append(@"<div class=""panel-footer"">");
                    sb.Append(@"<span class=""pull-left"">Xóa Hình Sản Phẩm</span>");
                    sb.Append(@"<span class=""pull-right""><i class=""fa fa-arrow-circle-right""></i></span>");
                    sb.Append(@"<div class=""clearfix""></div>");
                    sb.Append(@"</div>");
                    sb.Append(@"</a>");
                    sb.Append(@"</div>");
                    sb.Append(@"</div>");
                }
            }
            sb.Append(@"</div>");
            sb.Append(@"<div class=""modal-footer"" style=""clear:both"">");
            sb.Append(@"<button data-dismiss=""modal"" class=""btn btn-danger"" type=""button"">Close</button>");
            sb.Append(@"</div>");
            sb.Append(@"</div>");
            sb.Append(@"</div>");
            sb.Append(@"</div>");
            lstImages.InnerHtml = sb.ToString();
        }

        #endregion
    }
}
