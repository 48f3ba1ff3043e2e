<%@ Page Title="Trang quản trị" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Home" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Trang quản trị</h2>
<div id="info" runat="server"></div>
<p>Chọn một mục trong menu để quản lý cửa hàng.</p>
</asp:Content>
