/*
 * Shows one news post chosen by the ID query value: its image, title, date as dd/MM/yyyy, author
 * name and body HTML. It also keeps the author's ID in IDTacGia.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio
{
    public partial class DocTin : System.Web.UI.Page
    {
        public long IDTacGia;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (Request.QueryString["ID"] != null)
            {
                // long.Parse throws on a non-numeric ID, and nothing here catches it.
                BAI_VIET bv =  TinTucModels.LayBaiVietTheoID(long.Parse(Request.QueryString["ID"]));
                // The image falls back to the default picture before the early return, so the
                // image control gets a URL even when the post is missing.
                if (bv != null && bv.Hinh != null)
                    imgTin.ImageUrl = "images/blog/" + bv.Hinh;
                else
                    imgTin.ImageUrl = "images/blog/image2.jpg";
                if (bv == null)
                    return;

                TieuDe.InnerText = bv.TieuDe;
                NgayTao.InnerHtml = bv.NgayTao.ToString("dd/MM/yyyy");
                NguoiTao.InnerText = bv.NGUOI_DUNG.HoTen;
                NoiDung.InnerHtml = bv.NoiDungChiTiet;
                // Stays 0 when there is no ID or the post is not found.
                IDTacGia = bv.NguoiTao;
            }
        }
    }
}
