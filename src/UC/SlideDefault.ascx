<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SlideDefault" %>
<div class="slide-default">
    <% if (ltSanPham != null) foreach (var slide in ltSanPham) { if (slide.TrangThai != 1) continue; %>
    <div class="slide"><a href="http://<%= slide.Link %>"><img src="images/slides/<%= slide.HinhAnh %>" alt="" />
        <%: slide.TieuDe %></a> <%: slide.MoTa %></div>
    <% } %>
    <ul class="slide-news">
        <% if (ltBaiViet != null) foreach (var bv in ltBaiViet) { %>
        <li><a href="Doc-tin.aspx?ID=<%= bv.ID %>"><%: bv.TieuDe %></a></li>
        <% } %>
    </ul>
</div>
