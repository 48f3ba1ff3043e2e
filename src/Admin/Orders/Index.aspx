<%@ Page Title="Danh sách đơn hàng" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Orders.Index" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Danh sách đơn hàng</h2>
<div id="info" runat="server"></div>
<table class="table">
    <thead><tr><th>Mã</th><th>Khách hàng</th><th>Điện thoại</th><th>Email</th><th>Ngày đặt</th><th>Tổng tiền</th><th>Trạng thái</th><th></th></tr></thead>
    <tbody id="lstOrders" runat="server"></tbody>
</table>
</asp:Content>
