/*
 * Answers a client-script request to delete one product image, refusing when it is the product's
 * last image so that each product keeps at least one.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using System.Runtime.Serialization.Json;

namespace DraleLio.Admin.Ajax
{
    public partial class ImageProduct : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        [WebMethod(EnableSession = true)]
        public static string DeleteImageProduct(long ID,long IDSanPham)
        {
            // Only a signed-in admin (Admin/Login's Session["NGUOI_DUNG"]) may delete images.
            if (HttpContext.Current.Session["NGUOI_DUNG"] == null)
                return null;
            try
            {
                // Returns "0" after deleting, "-1" when the product has one image or none, and
                // null on any exception. The caller tells these outcomes apart by value alone.
                if (DAO.HinhSanPhamModels.GetQuatityImage(IDSanPham) > 1)
                {
                    DAO.HinhSanPhamModels.Delete(ID, "~/images/products/");
                    return "0";
                }
                else
                {
                    return "-1";
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
