/*
 * Searches products by the Search query-string value and binds any matches to ListView1. Each
 * bound item then gets its rating, review count, thumbnail and price text.
 */
using DraleLio.DAO;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class TimKiem : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["Search"] != null)
            {
                string tuKhoa = Request.QueryString["Search"];
                var ketQua = SanPhamModels.TimKiemTheoTen(tuKhoa);
                // With no matches DataBind is skipped, so ListView1 stays unbound and no
                // ItemDataBound events fire.
                if (ketQua.Count > 0)
                {
                    ListView1.DataSource = ketQua;
                    ListView1.DataBind();
                }
            }
        }
        protected void ListView1_ItemDataBound(object sender, ListViewItemEventArgs e)
        {
            Label rating = e.Item.FindControl("rating") as Label;
            Label reviewNumb = e.Item.FindControl("LuotXem") as Label;
            var dataItem = e.Item.DataItem as SAN_PHAM;
            // The review count is the number of DANH_GIA rows, and the same list feeds the rating
            // text.
            rating.Text = Utils.GenerateRation(dataItem.DANH_GIA.ToList());
            reviewNumb.Text = dataItem.DANH_GIA.Count().ToString();
            var spec = e.Item.FindControl("SpecIcon") as Image;
            // Expects at least one HINH_SAN_PHAM entry, because First picks the thumbnail.
            spec.ImageUrl = "images/products/" + dataItem.HINH_SAN_PHAM.First().Hinh;
            // The discount applies only while the current time lies within NgayBatDau to
            // NgayKetThuc, both ends inclusive.
            if (dataItem.NgayBatDau <= DateTime.Now && dataItem.NgayKetThuc >= DateTime.Now)
            {
                var oldPriceLabel = e.Item.FindControl("oldPrice") as Label;
                var newPriceLabel = e.Item.FindControl("newPrice") as Label;
                oldPriceLabel.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", dataItem.DonGia) + "<span class='sym'>đ</span>";
                // For example, DonGia 200000 and GiamGia 15 give 200000 - 30000 = 170000, shown as
                // "170,000" with the đ symbol.
                newPriceLabel.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", dataItem.DonGia - (dataItem.DonGia * dataItem.GiamGia / 100)) + "<span class='sym'>đ</span>"; 
            }
            else
            {
                // Outside the sale window, oldPrice is left untouched and newPrice shows the full
                // DonGia.
                var newPriceLabel = e.Item.FindControl("newPrice") as Label;
                newPriceLabel.Text = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", dataItem.DonGia) + "<span class='sym'>đ</span>";
            }


        }
    }
}
