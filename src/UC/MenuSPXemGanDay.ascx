<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.MenuSPXemGanDay" %>
<div class="menu-xem-gan-day">
    <h3>Sản phẩm xem gần đây</h3>
    <a href="SanPhamKhuyenMai.aspx">Xem sản phẩm khuyến mãi</a>
</div>
