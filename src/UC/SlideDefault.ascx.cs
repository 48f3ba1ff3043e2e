/*
 * On first load, fills two public lists for the control's markup. One holds the first five
 * slideshow entries, the other the first five posts with TrangThai 1, each in the order its GetAll
 * returns. On postbacks both stay null.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DraleLio.UC
{
    public class SlideDefault : System.Web.UI.UserControl
    {

        public List<SLIDESHOW> ltSanPham=null;
        public List<BAI_VIET> ltBaiViet = null;
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!IsPostBack)
            {
                ltSanPham = SlideShowModels.GetAll().Take(5).ToList();
                ltBaiViet = BaiVietModels.GetAll().Where(w => w.TrangThai == 1).Take(5).ToList();
            }
        }
    }
}
