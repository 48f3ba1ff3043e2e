/*
 * Shows the shopping cart held in session and answers the cart page's quantity-change and delete
 * requests. A plain request to the page runs Page_Load and finds no command. Page_PreRender then
 * calls GenerateCartHtml, which writes the product rows plus the subtotal, 10% VAT and grand total
 * into the page's controls. Requests carrying UpdateCart or DeleteCart instead change the session
 * cart, write the new totals as plain text separated by "@@@" and end the response before any
 * rendering. One discount rule is repeated in each place: a product's GiamGia percent comes off
 * its unit price only while the current time lies between NgayBatDau and NgayKetThuc.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
namespace DraleLio
{
    public partial class GioHang : System.Web.UI.Page
    {
        /// <summary>
        /// Runs after Page_Load, so it renders only for requests that the handlers there did not
        /// end. The cart is the session dictionary created in Session_Start. count shows the number
        /// of distinct products (dictionary entries), not the sum of their quantities.
        /// </summary>
        protected void Page_PreRender(object sender, EventArgs e)
        {
            Dictionary<long, SAN_PHAM> Cart = Session["Cart"] as Dictionary<long, SAN_PHAM>;
            content.InnerHtml = GenerateCartHtml(Cart);
            count.InnerHtml = Cart.Count.ToString(); 
            
        }
       
        /// <summary>
        /// Handles the two query-string commands, which are checked only on non-postback requests.
        /// When neither command applies, or the update conditions fail, the method returns and the
        /// normal page render follows.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
               
                // All three parameters must be present; the value of UpdateCart itself is never
                // read.
                if ( Request.QueryString["UpdateCart"] != null && Request.QueryString["ID"] != null && Request.QueryString["SL"] != null)
                {
                   

                    Dictionary<long, SAN_PHAM> Cart = Session["Cart"] as Dictionary<long, SAN_PHAM>;
                    // long.Parse and int.Parse throw on empty or non-numeric text, so a malformed
                    // ID or SL ends in an exception rather than being ignored.
                    long id = long.Parse(Request.QueryString["ID"].ToString());
                    int soluong = int.Parse(Request.QueryString["SL"].ToString());

                    // A zero or negative quantity, or an id not in the cart, skips the update and
                    // lets the full page render instead of a text reply.
                    if (soluong > 0 && Cart.ContainsKey(id))
                    {
                        SAN_PHAM sp = Cart[id];
                        // The new quantity is set before the loop below so that the recomputed
                        // subtotal includes it.
                        sp.SoLuong = soluong;
                        long? thanhtien = 0;
                        string ttt = string.Empty;
                        // Clears anything already buffered so the reply holds only the text
                        // written at the end.
                        Response.Clear();
                        foreach (KeyValuePair<long, SAN_PHAM> item in Cart)
                        {

                            // The discount window is inclusive at both ends; outside it the
                            // product is charged at its full DonGia.
                            if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                            {

                                long dongia = item.Value.DonGia;
                                long dongia1 = item.Value.DonGia;
                                int? giamgia = item.Value.GiamGia;
                                // Integer percentage discount: for DonGia 150000 and GiamGia 15,
                                // giam is 2250000, giam1 is 22500 and dgia is 127500. The division
                                // drops any fractional remainder.
                                long? giam = dongia1 * giamgia;
                                long? giam1 = giam / 100; 
                                long? dgia =   dongia -giam1 ;
                                // dongia is reused here to hold the quantity, since the discounted
                                // unit price is already in dgia. With quantity 2 the next line
                                // gives tien1 = 255000.
                                dongia = item.Value.SoLuong;
                                long? tien1 = dgia * dongia;
                                long? tien2 = thanhtien + tien1;
                                thanhtien = tien2;
                            }
                            else
                            {
                                long? tp = thanhtien;
                                // Outside the window the line total is simply DonGia times
                                // SoLuong.
                                long dg = (item.Value.DonGia) * (item.Value.SoLuong);
                                long? ks = (tp + dg);
                                thanhtien = ks;
                            }
                        }
                        // Recomputes the updated product's own line total with the same rule, for
                        // the first field of the reply.
                        if (sp.NgayBatDau <= DateTime.Now && sp.NgayKetThuc >= DateTime.Now)
                        {
                            long dongia = sp.DonGia;
                            long dongia1 = sp.DonGia;
                            int? giamgia = sp.GiamGia;
                            long? giam = dongia1 * giamgia;
                            long? giam1 = giam / 100;
                            long? dgia = dongia - giam1;
                            dongia = sp.SoLuong;
                            long? tien1 = dgia * dongia;


                            // Invariant culture groups thousands with commas, so 255000 prints as
                            // 255,000.
                            ttt = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tien1);
                        }
                        else
                        {
                            ttt = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", sp.DonGia * sp.SoLuong);
                        }
                       
                        string rc = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", thanhtien) + " đ"; 
                        // VAT is 10% of the subtotal by integer arithmetic: a 255000 subtotal
                        // gives 25500 VAT and a 280500 grand total.
                        string rc1 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", (thanhtien * 10) / 100) + " đ"; 
                        string rc2 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", thanhtien + ((thanhtien * 10) / 100)) + " đ";

                        // Reply fields in order are the updated line total (without the currency
                        // sign), subtotal, VAT and grand total, joined by @@@.
                        Response.Write(ttt + "@@@" + rc + "@@@" + rc1 + "@@@" +rc2);
                        // Ending the response here keeps the page from rendering after the text.
                        Response.End();
                    }
                }
                // Request's indexer looks in the query string, form, cookies and server variables,
                // but the id is then read from the query string only.
                if (Request["DeleteCart"] != null && Request["ID"] != null)
                {
                  
                    long id = long.Parse(Request.QueryString["ID"].ToString());
                    Dictionary<long, SAN_PHAM> Carts = Session["Cart"] as Dictionary<long, SAN_PHAM>;

                    // Removing an id that is not in the cart leaves the cart unchanged; the totals
                    // are still recomputed and returned.
                    Carts.Remove(id);

                    // Same subtotal loop as the update branch, run over what remains after the
                    // removal; an empty cart gives 0.
                    long? thanhten = 0;


                    foreach (KeyValuePair<long, SAN_PHAM> item in Carts)
                    {

                        if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                        {

                            long dongia = item.Value.DonGia;
                            long dongia1 = item.Value.DonGia;
                            int? giamgia = item.Value.GiamGia;
                            long? giam = dongia1 * giamgia;
                            long? giam1 = giam / 100;
                            long? dgia = dongia - giam1;
                            dongia = item.Value.SoLuong;
                            long? tien1 = dgia * dongia;
                            long? tien2 = thanhten + tien1;
                            thanhten = tien2;
                        }
                        else
                        {
                            long? tp = thanhten;
                            long dg = (item.Value.DonGia) * (item.Value.SoLuong);
                            long? ks = (tp + dg);
                            thanhten = ks;
                        }
                    }




                    // The #,0 format prints a zero total as 0 and groups thousands with commas.
                    string rc = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", thanhten) + " đ";
                    string rc1 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", (thanhten * 10) / 100) + " đ";
                    string rc2 = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", thanhten + ((thanhten * 10) / 100)) +" đ";

                    Response.Clear();
                    // This reply has three fields, subtotal, VAT and grand total, because the
                    // removed row has no line total.
                    Response.Write(rc + "@@@" + rc1 + "@@@" + rc2);
                    Response.End();

                   
                }

            }
        }
        /// <summary>
        /// Builds one row of markup per cart entry and, as a side effect, fills TongT, vat and
        /// tongthanhtien with the subtotal, 10% VAT and grand total. Element ids are built from the
        /// product id: row{id}, the quantity input's id, and p{id} for the line total. The quantity
        /// and remove buttons carry the same id in data-id, so each part of a row can be found by
        /// product.
        /// </summary>
        private string GenerateCartHtml(Dictionary<long, SAN_PHAM> Cart)
        {
            StringBuilder sb = new StringBuilder();
            // A new entity context is created per call, and every row issues its own image query
            // through it.
            IxlaTroEntities ixlatroEntities = new IxlaTroEntities();
            long? thanhtong = 0;
            foreach (var item in Cart)
            {
                sb.Append("<div id='row" + item.Key + "' class='container'>");
                sb.Append("<div class='row'>");
                sb.Append("<div class='product'>");
                sb.Append("<div class='col-md-2 col-sm-3 hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                // Takes the first image row for the product; First throws when the product has no
                // image row.
                sb.Append("<div class='image'> <a class='img' href='ChiTietSP.aspx?ID=" + item.Key + "'><img alt='product info' src='images/products/" + ixlatroEntities.HINH_SAN_PHAM.Where(s => s.IDSanPham == item.Key).First().Hinh + "' title='product title'></a> </div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='col-md-5 col-sm-7 col-xs-9 p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-meta'>");
                // The product name is HTML-encoded, while ids and numbers are inserted as they
                // are.
                sb.Append("<div class='name'><h3><a href='ChiTietSP.aspx?ID="+ item.Key + "'>"+ HttpUtility.HtmlEncode(item.Value.TenSanPham) +"</a></h3></div>");
                // A product inside its discount window shows the reduced unit price next to the
                // original one.
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    long dongia = item.Value.DonGia;
                    long dongia1 = item.Value.DonGia;
                    int? giamgia = item.Value.GiamGia;
                    long? giam = dongia1 * giamgia;
                    long? giam1 = giam / 100;
                    long? dgia = dongia - giam1;
                    string rs = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", dgia);
                    sb.Append("<div class='price'><span class='price-new'>" + rs + "<span class='sym'>đ</span></span>");

                    sb.Append(" <span class='price-old'>" + (item.Value.DonGia) + "<span class='sym'>đ</span></span> </div>");
                }
                else
                {
                    string rs = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}",item.Value.DonGia);
                    sb.Append("<div class='price'><span class='price-new'>" + rs + "<span class='sym'>đ</span></span></div>");
                }
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='col-md-2 hidden-sm hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                sb.Append("<div class='qtyinput'>");
                sb.Append("<div class='quantity-inp'>");
                sb.Append("<input type='text' id='"+item.Key+ "' data-id='" + item.Key + "' class='quantity-input' name='p_quantity' value='" + item.Value.SoLuong + "'>");
                sb.Append("<div data-id='" + item.Key + "' class='quantity-txt minusbtn'><a href='#a' class='qty qtyminus' ><i class='fa fa-minus fa-fw'></i></a></div>");
                sb.Append("<div data-id='" + item.Key + "' class='quantity-txt plusbtn'><a href='#a' class='qty qtyplus' ><i class='fa fa-plus fa-fw'></i></a></div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='col-md-2 hidden-sm hidden-xs p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                if (item.Value.NgayBatDau <= DateTime.Now && item.Value.NgayKetThuc >= DateTime.Now)
                {
                    long dongia = item.Value.DonGia;
                    long dongia1 = item.Value.DonGia;
                    int? giamgia = item.Value.GiamGia;
                    long? giam = dongia1 * giamgia;
                    long? giam1 = giam / 100;
                    long? dgia = dongia - giam1;
                    dongia = item.Value.SoLuong;
                    long? tien1 = dgia * dongia;
                    // Accumulates the subtotal with the same discount rule the update and delete
                    // handlers use, so the rendered totals match their text replies.
                    thanhtong += tien1;

                    string rs = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", tien1);
                    sb.Append("<div class='price'> <span id='p" + item.Key + "' class='t-price'>" + rs + "</span><span class='sym t-price'>đ</span></div>");
                }
                else
                {
                    string rs = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", item.Value.DonGia * item.Value.SoLuong);
                    thanhtong += (item.Value.DonGia) * (item.Value.SoLuong);
                    sb.Append("<div class='price'> <span id='p" + item.Key + "' class='t-price'>" + rs + "</span><span class='sym t-price'>đ</span> </div>");
                }
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='col-md-1 col-sm-2 col-xs-3 p-wr'>");
                sb.Append("<div class='product-attrb-wr'>");
                sb.Append("<div class='product-attrb'>");
                sb.Append("<div data-id='"+item.Key+"' class='remove'> <a href='#a' class='color2' data-toggle='tooltip' data-original-title='Remove'><i class='fa fa-trash-o fa-fw color2'></i></a> </div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("</div>");
                sb.Append("<div class='row clearfix f-space10'></div>");
            }
            // VAT again uses integer division, so a subtotal of 99 gives 9.
            TongT.InnerHtml = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", thanhtong) + " đ";
            vat.InnerHtml = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", (thanhtong *10)/100) + " đ";
            tongthanhtien.InnerHtml = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:#,0}", thanhtong + ((thanhtong * 10) / 100)) + " đ";
            return sb.ToString();

        }
    }
}
