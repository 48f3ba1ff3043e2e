/*
 * On first load, fills the home page's search-trend area with links built from the best-selling
 * products. Each link opens TimKiem.aspx with the product name as the Search value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;
using System.Text;

namespace DraleLio
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                lnkXuHuongTimKiem.InnerHtml = GenerateSearch();
            }
        }
        string GenerateSearch()
        {
            List<SAN_PHAM> dsSanPham = SanPhamModels.LaySanPhamMuaNhieu();
            StringBuilder searchString = new StringBuilder();
            for (int i = 0; i < dsSanPham.Count; i++ )
            {
                // The last link gets no trailing " | " separator, so three products give "A | B |
                // C".
                if (i + 1 == dsSanPham.Count)
                {
                    // The name is URL-encoded for the query string and HTML-encoded for the link
                    // text.
                    searchString.Append("<a href=\"TimKiem.aspx?Search=" + HttpUtility.UrlEncode(dsSanPham[i].TenSanPham) + "\">" + HttpUtility.HtmlEncode(dsSanPham[i].TenSanPham) + "</a>");
                }
                else
                {
                    searchString.Append("<a href=\"TimKiem.aspx?Search=" + HttpUtility.UrlEncode(dsSanPham[i].TenSanPham) + "\">" + HttpUtility.HtmlEncode(dsSanPham[i].TenSanPham) + "</a> | ");
                }
            }
            return searchString.ToString();
        }
    }
}
