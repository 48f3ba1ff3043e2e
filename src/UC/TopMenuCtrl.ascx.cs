/*
 * Top menu control that shows the cart summary and fills the search-trend list. On first load, a
 * non-empty Dictionary in Session["Cart"], keyed by product ID, supplies the cart HTML, the item
 * count and the total from SanPhamModels. On every load, the entries of the FilterSP cookie, split
 * on '|', are added to rptXuHuong, which is then bound to best-selling products. The search button
 * redirects to TimKiem.aspx with the keyword and search type.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.UC
{
    public partial class TopMenuCtrl : System.Web.UI.UserControl
    {
        protected HtmlGenericControl TongTien2;
        protected HtmlGenericControl TongSP;
        protected HtmlGenericControl TongTien;
        protected HtmlGenericControl ThongTinDatHang;
        protected TextBox txtTuKhoa;
        protected TextBox txtKieuTimkiem;
        protected BulletedList rptXuHuong;
        public int IDLoaiSP { get; set; }
        public long IDTacGia { get; set; }
        protected void Page_PreRender(object sender, EventArgs e)
        {
            
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Session["Cart"] != null)
                {
                    Dictionary<long, SAN_PHAM> ltSPTrongGio = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                    if (ltSPTrongGio.Count > 0)
                    {
                        ThongTinDatHang.InnerHtml = SanPhamModels.GenerateCartInfo(ltSPTrongGio);
                        // The count is the number of dictionary entries, one per product ID.
                        TongSP.InnerHtml = ltSPTrongGio.Count().ToString() + " Sản Phẩm";
                        long tien = SanPhamModels.TongThanhTienGioHang(ltSPTrongGio);
                        // Invariant culture groups thousands with commas, so a total of 1250000
                        // shows as "1,250,000 VNĐ" in both places.
                        TongTien.InnerHtml = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tien) + " VNĐ";
                        TongTien2.InnerHtml = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tien) + " VNĐ";
                        
                    }

                }
            }
            ListItem itemRequest;
            if (Request.Cookies["FilterSP"] != null)
            {
                foreach (HttpCookie itemCookie in Request.Cookies.AllKeys.Select(s => Request.Cookies[s]))
                {
                    if (itemCookie.Name == "FilterSP")
                    {
                        // Each piece between '|' becomes one list item with value "0". For
                        // example, "a|b" adds two items.
                        foreach (string itemFilter in itemCookie.Value.Split('|'))
                        {
                            itemRequest = new ListItem(itemFilter, "0");
                            rptXuHuong.Items.Add(itemRequest);
                        }
                    }
                }
            }
            // Bound on every request, postbacks included.
            rptXuHuong.DataSource = SanPhamModels.LaySanPhamMuaNhieu();
            rptXuHuong.DataBind();
        }

        protected void lbTimKiem_OnClick(object sender, EventArgs e)
        {
            // Both values are URL-encoded, and passing false lets the redirect return without
            // ending the response.
            Response.Redirect("TimKiem.aspx?Search=" + HttpUtility.UrlEncode(txtTuKhoa.Text) + "&Type=" + HttpUtility.UrlEncode(txtKieuTimkiem.Text), false);
        }
    }
}
