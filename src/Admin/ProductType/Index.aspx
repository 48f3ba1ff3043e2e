<%@ Page Title="Danh sách loại sản phẩm" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.ProductType.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách loại sản phẩm</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tên loại</th><th>Loại cha</th><th>Hình</th><th>Hiển thị</th><th>Trang chủ</th><th></th></tr></thead>
    <tbody id="lstProductType" runat="server"></tbody>
</table>
</asp:Content>
