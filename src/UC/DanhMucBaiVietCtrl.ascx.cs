using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class DanhMucBaiVietCtrl : System.Web.UI.UserControl
    {
        public string strTitle { get; set; }
        public long IDTacGia { get; set; }

        protected void Page_Load(object sender, EventArgs e)
        {
            List<BAI_VIET> listBaiViet;
            if (IDTacGia > 0)
            {
                listBaiViet = TinTucModels.LayBaiVietTheoTacGia( IDTacGia);
            }
            else
            {
                if (Request.QueryString["ID"] == null && !Page.Request.FilePath.Contains("Doc-tin.aspx"))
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
    }
}
