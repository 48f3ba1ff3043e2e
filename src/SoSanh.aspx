<%@ Page Title="So sánh" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.SoSanh" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>So sánh sản phẩm</h2>
<table class="compare">
    <tr><th>Hình</th><td><asp:Image ID="imgSP1" runat="server" AlternateText="" /></td></tr>
    <tr><th>Tên</th><td><asp:Label ID="lblTenSP1" runat="server" /></td></tr>
    <tr><th>Đánh giá</th><td><asp:Label ID="lblDanhGia1" runat="server" /></td></tr>
    <tr><th>Giá</th><td><asp:Label ID="lblGiaThanh1" runat="server" /></td></tr>
    <tr><th>Giảm giá</th><td><asp:Label ID="lblGiamGia1" runat="server" /></td></tr>
    <tr><th>Thương hiệu</th><td><asp:Label ID="lblThuongHieu1" runat="server" /></td></tr>
    <tr><th>Đặc điểm nổi bật</th><td><asp:Label ID="lblDacDiemNoiBat1" runat="server" /></td></tr>
</table>
<a href="SanPham.aspx?IDLoaiSP=<%= IDLoaiSP %>">Xem các sản phẩm cùng loại</a>
</asp:Content>
