<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SanPhamDacBietCtrl" %>
<%@ Import Namespace="System.Linq" %>
<div class="box-block">
    <h3>Sản phẩm đặc biệt</h3>
    <% if (ltSanPham != null) foreach (var sp in ltSanPham) { %>
    <div class="product-block">
        <a href="ChiTietSP.aspx?ID=<%= sp.ID %>"><img src="images/products/<%= sp.HINH_SAN_PHAM.Select(h => h.Hinh).FirstOrDefault() %>" alt="" />
            <%: sp.TenSanPham %></a>
        <span class="price"><%= string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", sp.DonGia) %>đ</span>
        <button type="button" onclick="ThemVaoGioHang(<%= sp.ID %>)">Thêm</button>
    </div>
    <% } %>
    <%= dsSanPham %>
</div>
