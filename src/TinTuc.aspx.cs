/*
 * Chooses which BAI_VIET list to show from the query string and binds it to Repeater1. IDTacGia
 * takes precedence over IDLoaiBV when both are present. With neither, all articles from
 * LayTatCaBaiViet are shown.
 */
using DraleLio.DAO;
using DraleLio.UC;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace DraleLio
{
    public partial class TinTuc : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            var result = new List<BAI_VIET>();
            if (Request.QueryString["IDTacGia"] != null)
            {
                // long.Parse throws on a non-numeric value, so this parameter must hold a valid
                // long.
                var IDTacGia = long.Parse(Request.QueryString["IDTacGia"]);
                result = TinTucModels.LayBaiVietTheoTacGia(IDTacGia);
            }
            else if (Request.QueryString["IDLoaiBV"] != null)
            {
                var IDLoaiBV = long.Parse(Request.QueryString["IDLoaiBV"]);
                result = TinTucModels.LayBaiVietTheoLoai(IDLoaiBV);
            }
            else
            {
                result = TinTucModels.LayTatCaBaiViet();
            }
            Repeater1.DataSource = result;
            Repeater1.DataBind();
        }
    }
}
