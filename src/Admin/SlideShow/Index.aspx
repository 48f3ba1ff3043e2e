<%@ Page Title="Danh sách slide" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.SlideShow.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách slide</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tiêu đề</th><th>Hình</th><th>Thứ tự</th><th>Hiển thị</th><th></th></tr></thead>
    <tbody id="lstSlideShow" runat="server"></tbody>
</table>
</asp:Content>
