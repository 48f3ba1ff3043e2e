/*
 * Bare page whose load handler is empty; its link button writes a fixed string straight into the
 * response.
 */
using System;
using DraleLio.DAO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DraleLio
{
    public partial class Test : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void LinkButton1_Click(object sender, EventArgs e)
        {
            Response.Write("asdf");
        }
    }
}
