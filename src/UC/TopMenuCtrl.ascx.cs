using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio.UC
{
    public partial class TopMenuCtrl : System.Web.UI.UserControl
    {
        public int IDLoaiSP { get; set; }
        public long IDTacGia { get; set; }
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
                lblSoLuongSP1.Text = "0";
                DivHeader.Visible = false;
                spanTongTien.InnerText = "Tổng 0 VNĐ";
            }
            else
            {
                txtKieuTimkiem.Text = "SanPham";
                lnkTimKiem.HRef = "TimKiem.aspx?Search=" + txtTuKhoa.Text + "&Type=" + txtKieuTimkiem.Text;
                lblSoLuongSP.Text = TongSLSP.ToString();
                lblSoLuongSP1.Text = TongSLSP.ToString();
                DivHeader.Visible = true;
                spanTongTien.InnerText = "Tổng " + string.Format("{0:N0}", TongTien) + " VNĐ";
                rptGioHang.DataSource = CartModele.LayChiTietGioHang();
                rptGioHang.DataBind();
            }
            ListItem itemRequest;
            if (Request.Cookies["FilterSP"] != null)
            {
                foreach (HttpCookie itemCookie in Request.Cookies.AllKeys.Select(s => Request.Cookies[s]))
                {
                    if (itemCookie.Name == "FilterSP")
                    {
                        foreach (string itemFilter in itemCookie.Value.Split('|'))
                        {
                            itemRequest = new ListItem(itemFilter, "0");
                            rptXuHuong.Items.Add(itemRequest);
                        }
                    }
                }
            }
            rptXuHuong.DataSource = SanPhamModels.LaySanPhamMuaNhieu();
            rptXuHuong.DataBind();
        }

        protected void lbTimKiem_OnClick(object sender, EventArgs e)
        {
            Response.Redirect("TimKiem.aspx?Search=" + txtTuKhoa.Text + "&Type=" + txtKieuTimkiem.Text, false);
        }
    }
}
