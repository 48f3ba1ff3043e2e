/*
 * Shows the products that SanPhamModels.LaySanPhamYeuThich returns for the customer stored in
 * Session["User"], and sends visitors without that entry to the site root. Binding runs on every
 * request, postbacks included. ListView1_ItemDataBound then fills each item's rating, review
 * count, image and price, and shows a discounted price only while the product's date window is
 * open.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class SanPhamYeuThich : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Session["User"] != null)
            {
                // The session value must be a KHACH_HANG, because the as-cast yields null for any
                // other type.
                KHACH_HANG kh = (Session["User"] as KHACH_HANG);
                List<SAN_PHAM> respone = SanPhamModels.LaySanPhamYeuThich(kh.ID);
                ListView1.DataSource = respone;
                ListView1.DataBind();
            }
            else
            {
                Response.Redirect("/");
            }
        }

        protected void ListView1_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            Label rating = e.Item.FindControl("rating") as Label;
            Label LuotXem = e.Item.FindControl("LuotXem") as Label;
            SAN_PHAM temp = e.Item.DataItem as SAN_PHAM;
            rating.Text = Utils.GenerateRation(temp.DANH_GIA.ToList());
            LuotXem.Text = temp.DANH_GIA.Count().ToString();
            Image img = e.Item.FindControl("SpecIcon") as Image;
            img.ImageUrl = "images/products/" + temp.HINH_SAN_PHAM.First().Hinh;
            // Both ends of the window are inclusive. For example, DonGia 200000 with GiamGia 15
            // gives 200000 - 3000000/100 = 170000, shown as 170,000 next to the old price.
            if (temp.NgayBatDau <= DateTime.Now && temp.NgayKetThuc >= DateTime.Now)
            {
                var oldPrice = e.Item.FindControl("oldPrice") as Label;
                var newPrice = e.Item.FindControl("newPrice") as Label;
                oldPrice.Text = string.Format(CultureInfo.InvariantCulture, "{0:0,0}", temp.DonGia) + "<span class='sym'>đ</span>";
                newPrice.Text = string.Format(CultureInfo.InvariantCulture, "{0:0,0}", temp.DonGia - (temp.DonGia * temp.GiamGia) / 100) + "<span class='sym'>đ</span>";
            }
            else
            {
                // Outside the window only newPrice is set, so oldPrice keeps whatever text the
                // markup gives it.
                var newPrice = e.Item.FindControl("newPrice") as Label;
                newPrice.Text = string.Format(CultureInfo.InvariantCulture, "{0:0,0}", temp.DonGia) + "<span class='sym'>đ</span>";
            }
        }
    }
}
