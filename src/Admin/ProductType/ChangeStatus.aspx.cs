/*
 * Applies the visibility status for the product type named by the ID query value. It stores a
 * success or error message in Session["Info"] and returns to the product type list.
 */
using DraleLio.DAO;
using System;

namespace DraleLio.Admin.ProductType
{
    public partial class ChangeStatus : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID loai san pham
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
                else
                {
                    //lay status
                    bool status = Request.QueryString["Status"] == "1";
                    // The status is true only when the Status query value is exactly "1"; a
                    // missing or other value passes false. The list page links here with the
                    // type's current TrangThai.
                    bool result = LoaiSanPhamModels.UpdateStatus(int.Parse(ID), status);
                    if (result == true)
                        Session["Info"] = "<div class='alert alert-success'>Đổi trạng thái loại sản phẩm thành công !!!</div>";
                    else
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";

                    Response.Redirect("~/Admin/ProductType/Index.aspx");
                }
            }
        }
    }
}
