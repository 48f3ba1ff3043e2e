<%@ Page Title="Giới thiệu" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.GioiThieu" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Giới thiệu</h2>
<p>Lumen bán điện thoại, máy tính và phụ kiện chính hãng, giao hàng tận nơi và thanh toán khi nhận hàng.</p>
</asp:Content>
