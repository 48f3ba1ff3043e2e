using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Text;

namespace DraleLio.UC
{
    public partial class DanhMucBaiVietCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Built only on the first load; on postback the menu is kept from view state, so the
            // data call is skipped.
            if (!IsPostBack)
            {
                List<LOAI_BAI_VIET> ltLoaiBaiViet = DAO.TinTucModels.LayTatCaDanhMucBaiViet();
                LoaiBaiVietContent.InnerHtml = GenerateLoaiBaiViet(ltLoaiBaiViet);
            }
        }
        private string GenerateLoaiBaiViet(List<LOAI_BAI_VIET> ltLoaiBaiViet)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < ltLoaiBaiViet.Count; i++)
            {
                // The category name is HTML-encoded; the ID is a number and goes into the link as
                // is.
                sb.Append("<li class='item'> <a href='TinTuc.aspx?IDLoaiBV=" + ltLoaiBaiViet[i].ID + "'>" + HttpUtility.HtmlEncode(ltLoaiBaiViet[i].Ten) + "</a></li>");
            }
            return sb.ToString();
        }
    }
}
