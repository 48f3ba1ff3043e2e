/*
 * Lets an admin send a newsletter to every subscriber. On first load LoadData lists all products,
 * each with its first image, its price and a button that calls the client-side addListIDProduct
 * with the product ID. btnSend_Click takes the subject and body from the form and mails them one
 * subscriber at a time through DAO.Utils.SendGMail. This page does not redirect after sending, so
 * result messages are written straight into the info element.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.EmailMarketing
{
    public partial class Send : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }
        private void LoadData()
        {
            //load product
            StringBuilder builder = new StringBuilder();
            List<SAN_PHAM> lst = DAO.SanPhamModels.GetAll();
            HINH_SAN_PHAM image;
            string urlImage;
            foreach (SAN_PHAM product in lst)
            {
                image = DAO.HinhSanPhamModels.GetTop1ByIDProduct(product.ID);
                // The product's first image is used as the thumbnail, and its ~ path is resolved
                // for the browser.
                urlImage = ResolveClientUrl("~/images/products/" + image.Hinh);
                // The row id embeds the product ID, e.g. ProductAddID_42, which gives client
                // script a handle on each row.
                builder.Append("<tr class=\"odd gradePhone\" id=\"ProductAddID_" + product.ID + "\">");
                builder.Append("<td>");
                builder.Append("<img style=\"width: 350px; max-height: 200px;\" src=\"" + urlImage + "\" />");
                builder.Append("</td>");
                builder.Append("<td style=\"width: 250px;\">");
                builder.Append("<div class=\"name\"><a href=\"#\">" + HttpUtility.HtmlEncode(product.TenSanPham) + "</a></div>");
                builder.Append("<div class=\"small-price\">" + product.DonGia.ToString("###,###") + "</div>");
                builder.Append("<button onclick=\"addListIDProduct(" + product.ID + ")\" class=\"btn btn-primary\"><i class=\"fa fa-plus fa-fw\"></i></button>");
                builder.Append("</td>");
                builder.Append("</tr>");
            }
            lstProduct.InnerHtml = builder.ToString();
        }

        protected void btnSend_Click(object sender, EventArgs e)
        {
            // Both subject and body must be non-empty; whitespace alone passes this check.
            if (txtEmailTitle.Value != "" && txtContent.Value != "")
            {
                List<DANG_KY_NHAN_MAIL> lstMail = DAO.DangKyNhanMailModels.GetAll();
                if(lstMail.Count>0)
                {
                    foreach(DANG_KY_NHAN_MAIL emailCustomer in lstMail)
                    {
                        // Arguments go as recipient, body, subject, with one message per
                        // subscriber. For example, 50 subscribers mean 50 calls within this one
                        // request.
                        DAO.Utils.SendGMail(emailCustomer.Email, txtContent.Value, txtEmailTitle.Value);
                    }
                    // This message is reached only after every send call has returned.
                    info.InnerHtml = "<div class='alert alert-success'>Gửi mail tới khách hàng thành công !!!</div>";
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Chưa có khách hàng đăng ký nhận Mail,Hệ thống chưa có mail khách hàng để gửi.</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/Account/Home.aspx");
        }
    }
}
