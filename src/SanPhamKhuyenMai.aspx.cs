/*
 * Lists promotional products. The first GET binds the result of SanPhamModels.LaySanPhamKhuyenMai
 * to ListView1, and ListView1_ItemDataBound then fills each item's rating, review count and image.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class SanPhamKhuyenMai : System.Web.UI.Page
    {
        public String ltSanPham = String.Empty;
        protected void Page_Load(object sender, EventArgs e)
        {
            // Binding happens only on the first request, so postbacks rely on view state to
            // restore the list.
            if (!IsPostBack)
            {
                List<SAN_PHAM> respone = SanPhamModels.LaySanPhamKhuyenMai();
                ListView1.DataSource = respone;
                ListView1.DataBind();
            }

        }

        protected void ListView1_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            Label rating = e.Item.FindControl("rating") as Label;
            Label LuotXem = e.Item.FindControl("LuotXem") as Label;
            SAN_PHAM temp = e.Item.DataItem as SAN_PHAM;
            // The rating text comes from Utils.GenerateRation over the product's DANH_GIA list,
            // and the LuotXem label shows how many DANH_GIA entries the product has.
            rating.Text = Utils.GenerateRation(temp.DANH_GIA.ToList());
            LuotXem.Text = temp.DANH_GIA.Count().ToString();
            Image img = e.Item.FindControl("SpecIcon") as Image;
            // Each product needs at least one HINH_SAN_PHAM, because First throws on an empty
            // collection.
            img.ImageUrl = "images/products/" + temp.HINH_SAN_PHAM.First().Hinh;
        }

    }
}
