/*
 * Loads the categories related to the IDLoaiSP query value into public fields on the first
 * request. When the value is absent, or on postback, ltLoaiSP stays null and IDLoaiSP stays 0.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DraleLio.UC
{
    public partial class MenuLoaiSanPhamLienQuan : System.Web.UI.UserControl
    {
        public List<LOAI_SAN_PHAM> ltLoaiSP;
        public long IDLoaiSP;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (Request.QueryString["IDLoaiSP"] != null)
                {
                    IDLoaiSP = long.Parse(Request.QueryString["IDLoaiSP"].ToString());
                    ltLoaiSP = LoaiSanPhamModels.LayLoaiSanPhamLienQuan(IDLoaiSP);
                }
            }
        }
    }
}
