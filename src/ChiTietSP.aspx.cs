/*
 * Shows one product chosen by the numeric ID query value, and a missing or non-numeric ID
 * redirects to Error.aspx. The product is loaded through SanPhamModels.LaySanPhamTheoID. Up to
 * three gallery items go into liHinhSP and a five-star rating goes into rating. The rating path
 * runs GenerateRation to get a rounded average and GenerateRatingTheoSoSao to draw it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;


namespace DraleLio
{
    public class ChiTietSP : System.Web.UI.Page
    {
        public SAN_PHAM SanPham;
        public int SoSao;
        protected HtmlGenericControl liHinhSP;
        protected HtmlGenericControl rating;
        protected UC.SanPhamDacBietCtrl SanPhamDacBietCtrl1;
        protected UC.SanPhamLienQuanCtrl SanPhamLienQuanCtrl1;
        protected UC.MeneMetroBottomCtrl MeneMetroBottomCtrl1;

        protected void Page_Load(object sender, EventArgs e)
        {
            //Sd GET Method
            long ID;
            if (long.TryParse(Request.QueryString["ID"], out ID))//Lay ID tren URL
            {

                this.SanPham = DAO.SanPhamModels.LaySanPhamTheoID(ID);//Lay san pham can hien thi

                liHinhSP.InnerHtml = GenerateHinh(SanPham);

                rating.InnerHtml = GenerateRation(SanPham.DANH_GIA.ToList());

            }
            else
            {
                Response.Redirect("Error.aspx");
            }
        }
        private string GenerateHinh(SAN_PHAM SanPham)
        {
            StringBuilder str = new StringBuilder();
            // Only the first three HINH_SAN_PHAM entries are used; each supplies the same file
            // path for the thumbnail, the displayed image and the zoom image.
            foreach (var item in SanPham.HINH_SAN_PHAM.Take(3))
            {
                str.Append("<li class=''> <a href='#a' data-image='images/products/" + item.Hinh + "' data-zoom-image='images/products/" + item.Hinh + "'  class='elevatezoom-gallery' > <img src='images/products/" + item.Hinh + "' alt='small image' /></a></li>");
            }
            return str.ToString();
        }
        public string GenerateRation(List<DANH_GIA> GG)
        {
            // Ratings with SoSao 0 are left out of both the count and the sum.
            decimal countSao = GG.Where(w => w.SoSao != 0).Count();//dem so luong danh gia
            decimal sumSao = GG.Where(w => w.SoSao != 0).Sum(s => s.SoSao);//tong so sao danh gia
            decimal saoTB = 0;//sao trung binh
            // Math.Round on decimal rounds halves to even: ratings 4, 5 and 0 give 9 / 2 = 4.5,
            // which becomes 4; with no nonzero ratings the average stays 0.
            if (countSao > 0 && sumSao > 0) saoTB = Math.Round(sumSao / countSao);
            return GenerateRatingTheoSoSao(int.Parse(saoTB.ToString()));
        }
        public string GenerateRatingTheoSoSao(int sao)
        {
            StringBuilder str = new StringBuilder();
            for (int i = 0; i < sao; i++)
            {
                str.Append("<i class='fa fa-star'></i>");
            }
            // Empty stars pad the row to five: a value of 3 gives three filled and two empty, and
            // a value above 5 gives only filled stars.
            if (5 - sao > 0)
            {
                for (int i = 0; i < (5 - sao); i++)
                {
                    str.Append("<i class='fa fa-star-o'></i>");
                }
            }
            return str.ToString();
        }
    }
}
