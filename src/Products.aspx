<%@ Page Title="Sản phẩm" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.Products1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Sản phẩm</h2>
<p>Chọn một danh mục trong menu để xem sản phẩm, hoặc xem <a href="SanPhamKhuyenMai.aspx">sản phẩm khuyến mãi</a>.</p>
</asp:Content>
