<%@ Page Title="Thanh toán - Bước 1" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.ThanhToanStep1" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thanh toán - Bước 1: Đăng nhập</h2>
<div class="checkout-login">
    <h3>Đã có tài khoản</h3>
    Tên đăng nhập: <input type="text" id="txtUserNhanh" /> Mật khẩu: <input type="password" id="txtPassNhanh" />
    <label><input type="checkbox" id="chkNhoNhanh" /> Ghi nhớ</label>
    <button type="button" onclick="DangNhapNhanh('ThanhToanStep2.aspx')">Đăng nhập</button> <span id="loiDangNhapNhanh"></span>
</div>
<div class="checkout-guest">
    <h3>Khách vãng lai</h3>
    <a href="ThanhToanStep2.aspx">Tiếp tục không cần đăng nhập</a> | <a href="DangKyTaiKhoan.aspx">Đăng ký tài khoản</a>
</div>

<uc:SummaryGioHangCtrl ID="SummaryGioHangCtrl1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
</asp:Content>
