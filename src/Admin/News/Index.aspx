<%@ Page Title="Danh sách tin tức" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.News.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách tin tức</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tiêu đề</th><th>Người tạo</th><th>Hình</th><th>Hiển thị</th><th>Ngày tạo</th><th>Loại</th><th></th></tr></thead>
    <tbody id="lstNews" runat="server"></tbody>
</table>
</asp:Content>
