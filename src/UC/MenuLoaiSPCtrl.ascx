<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.MenuLoaiSPCtrl" %>
<div class="menu-loai">
    <h3>Danh mục sản phẩm</h3>
    <ul id="ulMenuVertical" runat="server"></ul>
</div>
