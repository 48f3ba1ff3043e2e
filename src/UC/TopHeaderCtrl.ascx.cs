using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class TopHeaderCtrl : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            int TongSLSP = 0;
            decimal TongTien = 0;
            if (Request.Cookies["Cart"] != null)
            {
                foreach (string itemSP in Request.Cookies["Cart"].Values)
                {
                    TongSLSP += int.Parse(itemSP.Split(';')[1]);
                    TongTien += decimal.Parse(itemSP.Split(';')[2]);
                }
            }
            if (TongSLSP <= 0)
            {
                lblSoLuongSP.Text = "0";
                spanTongTien.InnerText = "Tổng 0 VNĐ";
                lblSoLuongSP1.Text = "0";
                pDanhSach.Visible = false;

            }
            else
            {
                lblSoLuongSP.Text = TongSLSP.ToString();
                lblSoLuongSP1.Text = TongSLSP.ToString();
                spanTongTien.InnerText = "Tổng " + string.Format("{0:N0}", TongTien) + " VNĐ";
                pDanhSach.Visible = true;
                rptGioHang.DataSource = CartModele.LayChiTietGioHang();
                rptGioHang.DataBind();
            }
        }

        public decimal getTongTien()
        {
            return CartModele.LayGioHang().Sum(s => s.ThanhTien);
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            IxlaTroEntities ixlaTroDB = new IxlaTroEntities();
            KHACH_HANG khachHang = ixlaTroDB.KHACH_HANG.Where(w => w.TaiKhoan == txtUser.Text && w.MatKhau == DAO.Utils.md5(txtPass.Text) && w.Role == 4).FirstOrDefault();
            if (khachHang != null)
            {
                FormsAuthentication.SetAuthCookie(khachHang.HoTen + "_" + khachHang.HoTen + "_" + khachHang.MAKH, false);
                Response.Redirect(Request.Url.PathAndQuery);

            }
            else
            {
                Response.Write("<script> alert('Tài khoản hoặc mật khẩu không chính xác.');</script>");
            }
        }
    }
}
