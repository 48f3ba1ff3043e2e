/*
 * Edits one news category chosen by the ID query value. Page_Load runs on every request, including
 * postbacks, and stores the parsed ID in the field before any click handler runs, so btnAdd_Click
 * can reload the same record. First load fills the inputs from GetByID. Saving requires a name and
 * a whole-number ordinal, writes them onto a freshly loaded entity and returns to the list with a
 * message.
 */
using DraleLio.DAO;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace DraleLio.Admin.NewsType
{
    public partial class Update : System.Web.UI.Page
    {
        /// <summary>
        /// This field is set in Page_Load on every request, because page fields do not survive
        /// between requests.
        /// </summary>
        int ID;
        protected void Page_Load(object sender, EventArgs e)
        {
            if (DAO.Utils.CheckAuthentication("Admin"))
            {
                // This local string hides the field of the same name, hence this.ID below.
                var ID = Request.QueryString["ID"] ?? string.Empty;
                if (ID == string.Empty)
                {
                    // The redirect ends the request, so LoadData never runs without an ID.
                    Response.Redirect("~/Admin/NewsType/Index.aspx");
                }
                else
                {
                    this.ID = int.Parse(ID);
                }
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
            LOAI_BAI_VIET newsType = LoaiBaiVietModels.GetByID(this.ID);
            // An unknown ID leaves the inputs empty.
            if (newsType != null)
            {
                this.txtNewsType.Value = newsType.Ten;
                this.txtSummary.Value = newsType.MoTa;
                this.txtOrdinal.Value = newsType.ThuTu.ToString();
            }
        }
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            int thuTu;
            // The ordinal must parse as an int: "3" passes, while "3a" or a blank shows the
            // incomplete-input message.
            if (txtNewsType.Value != "" && int.TryParse(txtOrdinal.Value, out thuTu))
            {
                // The entity is reloaded rather than built from scratch, so fields not on the form
                // keep their stored values.
                LOAI_BAI_VIET objNewsType = LoaiBaiVietModels.GetByID(this.ID);
                objNewsType.Ten = this.txtNewsType.Value;
                objNewsType.MoTa = txtSummary.Value;
                objNewsType.ThuTu = thuTu;
                bool flag = DAO.LoaiBaiVietModels.Update(objNewsType);
                if (flag)
                {
                    Session["Info"] = "<div class='alert alert-success'>Cập nhật loại tin tức thành công !!!</div>";
                    Response.Redirect("~/Admin/NewsType/Index.aspx");
                }
                else
                {
                    info.InnerHtml = "<div class='alert alert-danger'>Đã xảy ra lỗi, vui lòng thử lại !!!</div>";
                }
            }
            else
            {
                info.InnerHtml = "<div class='alert alert-danger'>Vui lòng nhập đủ thông tin !!!</div>";
            }
        }
        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/Admin/NewsType/Index.aspx");
        }
    }
}
