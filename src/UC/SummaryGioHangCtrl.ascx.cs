/*
 * Sums the session cart into three totals on the first load and writes them as text into three
 * page elements. Each cart entry adds its unit price times its quantity. The percentage discount
 * applies only while the current time lies between the entry's start and end dates. The tax is ten
 * percent of the sum, truncated by integer division, and the grand total is the sum plus the tax.
 */
using DraleLio.DAO;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace DraleLio.UC
{
    public class SummaryGioHangCtrl : System.Web.UI.UserControl
    {
        protected HtmlGenericControl sTongTien;
        protected HtmlGenericControl sVAT;
        protected HtmlGenericControl sThanhTien;
        protected void Page_Load(object sender, EventArgs e)
        {

            if(!IsPostBack)
            {
                Dictionary<long, SAN_PHAM> ltSPDat = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                long? tongThanhTien = 0;
                string tongThanhTienTS, vat, thanhTienTS;
                foreach (KeyValuePair<long, SAN_PHAM> o in ltSPDat)
                {
                        if (o.Value.NgayBatDau <= DateTime.Now && o.Value.NgayKetThuc >= DateTime.Now)
                    {
                        long _donGia = o.Value.DonGia;
                        long _giaGoc = o.Value.DonGia;
                        // The discount is truncated by integer division: a price of 199 at 15
                        // percent gives 2985 / 100 = 29, so the unit price becomes 170.
                        long? giaKM = (_giaGoc * o.Value.GiamGia) / 100;
                        long? donGiaMoi = _donGia - giaKM;
                        long _soLuong = o.Value.SoLuong;
                        long? thanhTien = donGiaMoi * _soLuong;

                        tongThanhTien += thanhTien;
                    }
                    else
                    {
                        long tt = o.Value.DonGia * o.Value.SoLuong;
                        tongThanhTien += tt;
                    }
                }

                // Invariant culture with the 0,0 pattern groups thousands with commas, so 374000
                // shows as 374,000, followed by the đ suffix.
                tongThanhTienTS = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tongThanhTien) + " đ";
                vat = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tongThanhTien * 10 / 100) + " đ";
                thanhTienTS = String.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tongThanhTien + tongThanhTien * 10 / 100) + " đ";

                sTongTien.InnerHtml = tongThanhTienTS;
                sVAT.InnerHtml = vat;
                sThanhTien.InnerHtml = thanhTienTS;

            }  
        }
    }
}
