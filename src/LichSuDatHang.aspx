<%@ Page Title="Lịch sử đặt hàng" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.LichSuDatHang" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc:MenuAccountCtrl ID="MenuAccountCtrl1" runat="server" />
<h2>Lịch sử đặt hàng</h2>
<div id="error" runat="server"></div>
<div id="dsDonHang">Đang tải...</div>
<script>LayLichSuDatHang(<%= IDKH %>);</script>
</asp:Content>
