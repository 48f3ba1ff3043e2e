using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class MenuLoaiSPCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            rptMenu.DataSource = LoaiSanPhamModels.LayLoaiSanPhamCha();
            rptMenu.DataBind();
        }

        public List<LOAI_SAN_PHAM> GetLoaiSanPhamCon(long MaLoaiCha)
        {
            List<LOAI_SAN_PHAM> listLoaiSPP = LoaiSanPhamModels.LayLoaiSanPhamCon(MaLoaiCha);
            if (listLoaiSPP.Count() > 0)
                return listLoaiSPP;
            else
                return null;
        }
    }
}
