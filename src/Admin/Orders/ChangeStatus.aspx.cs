/*
 * Updates the status of the order named by the ID query value. On success it returns to that
 * order's detail page; on failure it goes to the order list with an error message stored in
 * Session["Info"].
 */
using DraleLio.DAO;
using System;

namespace DraleLio.Admin.Orders
{
    public partial class ChangeStatus : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Utils.CheckAuthentication("Admin"))
            {
                //lay ID don hang
                string ID = Request.QueryString["ID"] ?? string.Empty;

                //neu khong tiem duoc, ve trang danh sach 
                if (ID == string.Empty)
                {
                    Response.Redirect("~/Admin/Orders/Index.aspx");
                }
                else
                {
                    // Only the order number is passed; the status value applied is decided by
                    // HoaDonModels.UpdateStatus.
                    bool result = HoaDonModels.UpdateStatus(long.Parse(ID));
                    if (result == true)
                        Response.Redirect("~/Admin/Orders/ViewDetail.aspx?ID=" + ID);
                    else
                    {
                        Session["Info"] = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                        Response.Redirect("~/Admin/Orders/Index.aspx");
                    }
                }
            }
        }
    }
}
