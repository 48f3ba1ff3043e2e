/*
 * Sidebar control that lists post categories as links to TinTuc.aspx and binds a repeater to a
 * list of posts. The list depends on state. It holds the posts of IDTacGia when that is above 0,
 * the posts of the current post's author on Doc-tin.aspx with an ID, and all posts otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class DanhMucBaiVietCtrl : System.Web.UI.UserControl
    {
        public string strTitle { get; set; }
        /// <summary>
        /// Set by the hosting page before Page_Load; 0 means no author filter.
        /// </summary>
        public long IDTacGia { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                List<LOAI_BAI_VIET> ltLoaiBaiViet = DAO.TinTucModels.LayTatCaDanhMucBaiViet();
                // Categories are rendered only on first load, while the post repeater below is
                // rebound on every request.
                LoaiBaiVietContent.InnerHtml = GenerateLoaiBaiViet(ltLoaiBaiViet);
            }
            List<BAI_VIET> listBaiViet;
            if (IDTacGia > 0)
            {
                listBaiViet = TinTucModels.LayBaiVietTheoTacGia( IDTacGia);
            }
            else
            {
                // Only on Doc-tin.aspx with an ID does the list become that post's author's posts,
                // read from the collection LayBaiVietTheoID loads eagerly.
                if (Request.QueryString["ID"] == null || !Page.Request.FilePath.Contains("Doc-tin.aspx"))
                {
                    listBaiViet = TinTucModels.LayTatCaBaiViet();
                }
                else
                {
                    listBaiViet = TinTucModels.LayBaiVietTheoID(long.Parse(Request.QueryString["ID"])).NGUOI_DUNG.BAI_VIET.ToList();
                }
            }

            rptDanhMuc.DataSource = listBaiViet;
            rptDanhMuc.DataBind();
        }
        private string GenerateLoaiBaiViet(List<LOAI_BAI_VIET> ltLoaiBaiViet)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ltLoaiBaiViet.Count; i++)
            {
                // The numeric category ID goes into the href as is; the name is HTML-encoded.
                sb.Append("<li class='item'> <a href='TinTuc.aspx?IDLoaiBV=" + ltLoaiBaiViet[i].ID + "'>" + HttpUtility.HtmlEncode(ltLoaiBaiViet[i].Ten) + "</a></li>");
            }
            return sb.ToString();
        }
    }
}
