<%@ Page Title="Danh sách loại tin tức" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.NewsType.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách loại tin tức</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tên</th><th>Mô tả</th><th>Thứ tự</th><th></th></tr></thead>
    <tbody id="lstNewsType" runat="server"></tbody>
</table>
</asp:Content>
