/*
 * Master page whose fields bind the markup's stylesheet link, form, two content placeholders and
 * the TopHeaderCtrl, MenuLoaiSPCtrl and TopMenuCtrl user controls; its Page_Load is empty, so it
 * adds no logic of its own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using DraleLio.UC;

namespace DraleLio
{
    public class Main : System.Web.UI.MasterPage
    {
        protected HtmlLink colorstyle;
        protected ContentPlaceHolder head;
        protected HtmlForm form1;
        protected TopHeaderCtrl TopHeaderCtrl1;
        protected MenuLoaiSPCtrl MenuLoaiSPCtrl1;
        protected TopMenuCtrl TopMenuCtrl1;
        protected ContentPlaceHolder ContentPlaceHolder1;
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
