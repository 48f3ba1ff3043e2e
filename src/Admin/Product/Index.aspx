<%@ Page Title="Danh sách sản phẩm" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Product.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách sản phẩm</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tên</th><th>Đơn giá</th><th>Số lượng</th><th>Khuyến mãi</th><th>Hiển thị</th><th>Đặc biệt</th><th>Loại</th><th></th></tr></thead>
    <tbody id="lstProduct" runat="server"></tbody>
</table>
</asp:Content>
