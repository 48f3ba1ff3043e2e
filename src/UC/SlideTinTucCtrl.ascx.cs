/*
 * Renders a news slider on first load from the first five posts with TrangThai 1, in the order
 * BaiVietModels.GetAll returns them, as HTML set into slideTinTuc. Each entry links its image and
 * title to Doc-tin.aspx by post ID. It shows the creation day and month/year and a summary, plus
 * the author's name linking to TinTuc.aspx filtered by IDTacGia.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;

namespace DraleLio.UC
{
    public class SlideTinTucCtrl : System.Web.UI.UserControl
    {
        protected HtmlGenericControl slideTinTuc;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                List<BAI_VIET> l = BaiVietModels.GetAll().Where(w => w.TrangThai == 1).Take(5).ToList();
                slideTinTuc.InnerHtml = GenerateBaiViet(l);
            }                    
        }
        private string GenerateBaiViet(List<BAI_VIET> ltBaiViet)
        {
            StringBuilder s = new StringBuilder();
            // A null list gives an empty string.
            if (ltBaiViet != null)
            {
                for (int i = 0; i < ltBaiViet.Count; i++)
                {
                    // Only the first entry gets the active class, which marks the slide shown
                    // first.
                    if (i == 0)
                        s.Append("<div class='blog-entry item active'>");
                    else
                        s.Append("<div class='blog-entry item'>");
                   s.Append("<div class='image'>");
                       s.Append("<a href='Doc-tin.aspx?ID=" + ltBaiViet[i].ID + "'>" +
                                       "<span class='blogico'><i class='fa fa-bullhorn fa-fw'></i></span>");
                       s.Append("<img class='ani-image' style='width:570px;height:248px' src='images/blog/" + ltBaiViet[i].Hinh + "' alt='image info'></a>");
                   s.Append("</div>");
                   s.Append("<div class='entry-row'>");
                    // Day and month are written without zero padding. For example, day 5 of month
                    // 3 shows "5", then "3/" followed by the year.
                    s.Append("<div class='date col-xs-12'><span>"+ ltBaiViet[i].NgayTao.Day + "</span><span>"+ ltBaiViet[i].NgayTao.Month + "/"+ ltBaiViet[i].NgayTao.Year + "</span></div>");
                   s.Append("<div class='blog-text'>");
                   s.Append("<a href='Doc-tin.aspx?ID=" + ltBaiViet[i].ID + "'>"+
                                    "<div style='height:31px;overflow:hidden;font-size:22px;font-weight:300;text-overflow: ellipsis;white-space: nowrap;' title='" + HttpUtility.HtmlEncode(ltBaiViet[i].TieuDe) + "'>"+HttpUtility.HtmlEncode(ltBaiViet[i].TieuDe)+"</div></a>");
                    s.Append("<div style='height:35px;overflow:hidden'>" + ltBaiViet[i].NoiDungTomTat + "</div> <span><a href='TinTuc.aspx?IDTacGia=" + ltBaiViet[i].NguoiTao + "'>");
                   // Reads the author's HoTen through NGUOI_DUNG, so each post needs its author
                   // available here.
                   s.Append("<i class='fa fa-user fa-fw'></i>" + HttpUtility.HtmlEncode(ltBaiViet[i].NGUOI_DUNG.HoTen) + "</a>");
                   s.Append("</span>");
                   s.Append("</div>");
                   s.Append("</div>");
                    s.Append("</div>");
                }
            }
            return s.ToString();
        }
    }
}
