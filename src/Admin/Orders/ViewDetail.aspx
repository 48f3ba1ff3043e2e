<%@ Page Title="Chi tiết đơn hàng" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Orders.ViewDetail" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Chi tiết đơn hàng</h2>
<div id="info" runat="server"></div>
<div id="orderInfo" runat="server"></div>
</asp:Content>
