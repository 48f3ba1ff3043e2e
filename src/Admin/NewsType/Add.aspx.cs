/*
 * Lets an admin add a news category. btnAdd_Click requires a name, places the new category after
 * the current last one in display order, and saves it. On success the page redirects to itself
 * with a message in Session["Info"], which LoadData shows once and clears.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.NewsType
{
    public partial class Add : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                if (!IsPostBack)
                {
                    LoadData();
                }
            }
        }
        private void LoadData()
        {
            info.InnerHtml = string.Empty;
            if (((string)Session["Info"]) != "")
            {
                info.InnerHtml = (string)Session["Info"];
                Session["Info"] = "";
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtNewsType.Value != "")
            {
                LOAI_BAI_VIET objNewsType = new LOAI_BAI_VIET
                {
                    Ten = this.txtNewsType.Value,
                    MoTa = txtSummary.Value,
                    ThuTu = DAO.LoaiBaiVietModels.GetCurrentOrdinal() + 1
                };
                bool flag = DAO.LoaiBaiVietModels.Add(objNewsType);
                if (flag)
                {
                    Session["Info"] = "<div class='alert alert-success'>Thêm loại tin tức thành công !!!</div>";
                    Response.Redirect("~/Admin/NewsType/Add.aspx");
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                // Only the name is required; an empty description is saved as is.
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/NewsType/Index.aspx");
        }
    }
}
