<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.MenuLoaiSanPhamLienQuan" %>
<div class="menu-lien-quan">
    <h3>Danh mục liên quan</h3>
    <ul>
        <% if (ltLoaiSP != null) foreach (var loai in ltLoaiSP) { %>
        <li><a href="SanPham.aspx?IDLoaiSP=<%= loai.ID %>"><%: loai.TenLoai %></a></li>
        <% } %>
    </ul>
</div>
