/*
 * Comparison page that fills one column of product details when the query string carries ID1;
 * otherwise every label keeps its markup value.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DraleLio.DAO;

namespace DraleLio
{
    public partial class SoSanh : System.Web.UI.Page
    {
        protected Image imgSP1;
        protected Label lblTenSP1;
        protected Label lblDanhGia1;
        protected Label lblGiaThanh1;
        protected Label lblGiamGia1;
        protected Label lblThuongHieu1;
        protected Label lblDacDiemNoiBat1;

        public long IDLoaiSP = 0;
        protected void Page_Load(object sender, EventArgs e)
        {
            //neu co gui thong tin ve
            if (Request.QueryString["ID1"] != null)
            {

                //lay ve du lieu cua san pham
                long ID1 = long.Parse(Request.QueryString["ID1"]);
                // long.Parse throws on a non-numeric ID1, so malformed input fails before this
                // lookup.
                SAN_PHAM sp1 = SanPhamModels.LaySanPhamTheoID(ID1);
                IDLoaiSP = sp1.IDLoaiSanPham;
                //doi anh
                imgSP1.ImageUrl = "~/images/products/" + sp1.HINH_SAN_PHAM.First().Hinh;
                lblTenSP1.Text = HttpUtility.HtmlEncode(sp1.TenSanPham);
                lblDanhGia1.Text = Utils.GenerateRation(sp1.DANH_GIA.ToList());
                // The pattern "0,0" groups thousands with commas under the invariant culture, so
                // 1500000 becomes "1,500,000đ".
                lblGiaThanh1.Text = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", sp1.DonGia) + "đ";
                // A null start or end date makes its comparison false, so the fallback text is
                // shown. The value displayed is the amount taken off, not the final price.
                lblGiamGia1.Text = sp1.NgayBatDau <= DateTime.Now && sp1.NgayKetThuc >= DateTime.Now ? String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", sp1.DonGia * sp1.GiamGia / 100) + "đ" : "Không Giảm Giá!!!";
                lblThuongHieu1.Text = sp1.ThuongHieu;
                lblDacDiemNoiBat1.Text = sp1.MoTaTomTat;
            }
        }
    }
}
