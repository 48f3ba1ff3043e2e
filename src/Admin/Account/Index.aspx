<%@ Page Title="Danh sách tài khoản" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Account.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách tài khoản</h2>
<div id="info" runat="server"></div>
<asp:Button ID="btnAdd" runat="server" Text="Thêm mới" OnClick="btnAdd_Click" />
<table class="table">
    <thead><tr><th>Tên đăng nhập</th><th>Họ tên</th><th>Email</th><th>Địa chỉ</th><th>Quyền</th><th></th></tr></thead>
    <tbody id="lstAccount" runat="server"></tbody>
</table>
</asp:Content>
