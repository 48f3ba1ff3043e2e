/*
 * Builds the vertical product-category menu on first load from the flat category list, using
 * MaLoaiCha links to nest entries two levels below each root. A root is a category whose MaLoaiCha
 * is 0. Each root gets a dropdown with at most three child columns, and each column lists that
 * child's own children. Each level rescans the whole list to find children.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DraleLio.DAO;
using System.Text;

namespace DraleLio.UC
{
    public partial class MenuLoaiSPCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                List<LOAI_SAN_PHAM> ltLoaiSP = LoaiSanPhamModels.LayLoaiSanPham();
                ulMenuVertical.InnerHtml = GenSource(ltLoaiSP);
            }
        }
        private string GenSource(List<LOAI_SAN_PHAM> ltLoaiSP)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ltLoaiSP.Count; i++)
            {
                // Only roots start a menu entry, so deeper categories appear only under their
                // parent, and anything more than two levels below a root is not shown.
                if (ltLoaiSP[i].MaLoaiCha == 0)
                {
                    int count = 0;
                    sb.Append("<li class='liCha'><a href='SanPham.aspx?IDLoaiSP=" + ltLoaiSP[i].ID + "'><i class='fa fa-male'></i><span>" + HttpUtility.HtmlEncode(ltLoaiSP[i].TenLoai) + "</span>");
                    sb.Append("<i class='fa fa-angle-right'></i></a>");
                    sb.Append("<div class='dropdown-menu'>");
                    sb.Append("<div class='content'>");
                    sb.Append("<div class='row'>");
                    for (int j = 0; j < ltLoaiSP.Count; j++)
                    {
                        if (ltLoaiSP[i].ID == ltLoaiSP[j].MaLoaiCha)
                        {
                            // Children past the third are skipped. For example, a root with five
                            // children shows only the first three in list order; count restarts at
                            // 0 for each root.
                            if (count < 3)
                            {
                                count++;
                                sb.Append("<div class='col-md-4'>");
                                sb.Append("<a class='menu-title' href='SanPham.aspx?IDLoaiSP=" + ltLoaiSP[j].ID + "'>" + HttpUtility.HtmlEncode(ltLoaiSP[j].TenLoai) + "</a>");
                                sb.Append("<ul>");
                                // Grandchildren are listed in list order with no cap.
                                for (int k = 0; k < ltLoaiSP.Count; k++)
                                {
                                    if (ltLoaiSP[j].ID == ltLoaiSP[k].MaLoaiCha)
                                    {
                                        sb.Append("<li><a href='SanPham.aspx?IDLoaiSP=" + ltLoaiSP[k].ID + "'>" + HttpUtility.HtmlEncode(ltLoaiSP[k].TenLoai) + "</a></li>");
                                    }
                                }
                                sb.Append("</ul>");
                                sb.Append("</div>");
                            }
                        }
                    }
                    // Each root closes its row, content and dropdown divs and its li.
                    sb.Append("</div>");
                    sb.Append("</div>");
                    sb.Append("</div>");
                    sb.Append("</li>");
                }
            }
            return sb.ToString();
        }
    }
}
