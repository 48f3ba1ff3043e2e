/*
 * Deletes a product type named by the ID query value once the ID and anti-forgery checks pass.
 * When LoaiSanPhamModels.CheckDeleteTypeProduct allows it, the type's products are removed first,
 * then its image file, then the type itself; otherwise only an error message is stored. Either way
 * the outcome goes to Session["Info"] and the user returns to the list.
 */
using DraleLio.DAO;
using System;
using System.Web.UI;

namespace DraleLio.Admin.ProductType
{
    public partial class Delete : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID loai san pham
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty || !Utils.CheckAntiForgeryToken())
                {
                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
                else
                {
                    if (LoaiSanPhamModels.CheckDeleteTypeProduct(long.Parse(ID)))
                    {
                        //xoa sp con cua loai sp do
                        SanPhamModels.DeleteAllProductType(long.Parse(ID));

                        //xoa file
                        LOAI_SAN_PHAM oModel = LoaiSanPhamModels.GetByID(long.Parse(ID));
                        // The record is loaded before deletion so its image name is available for
                        // the file removal, and the delete uses the loaded record's ID.
                        Utils.DeleteFile(this.ResolveClientUrl("~/images/producttype/" + oModel.HinhAnh));

                        //xoa loai sp
                        bool result = LoaiSanPhamModels.Delete(oModel.ID);
                        if (result == true)
                            Session["Info"] = "<div class='alert alert-success'>Xóa loại sản phẩm thành công !!!</div>";
                        else
                            Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                    }
                    else
                        Session["Info"] = "<div class='alert alert-danger'>Loại sản phẩm này có sản phẩm con. Vui lòng xóa tất cả sản phẩm con trước.</div>";

                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
            }
        }
    }
}
