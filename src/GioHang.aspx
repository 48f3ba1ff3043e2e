<%@ Page Title="Giỏ hàng" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.GioHang" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Giỏ hàng (<span id="count" runat="server"></span> sản phẩm)</h2>
<div id="content" runat="server"></div>
<div class="cart-total">
    Tạm tính: <span id="TongT" runat="server" clientidmode="Static"></span><br />
    VAT (10%): <span id="vat" runat="server" clientidmode="Static"></span><br />
    Thành tiền: <span id="tongthanhtien" runat="server" clientidmode="Static"></span>
</div>
<a href="Default.aspx">Tiếp tục mua hàng</a> | <a href="ThanhToanStep1.aspx">Thanh toán</a>
<script>ganGioHang();</script>
</asp:Content>
