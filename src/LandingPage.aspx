<%@ Page Title="Đặt hàng thành công" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.LandingPage" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2 id="lblThongBao" runat="server">Cảm ơn bạn đã đặt hàng!</h2>
<div id="DonHang" runat="server"></div>
<div id="DangKyTaiKhoan" runat="server" style="display: none">
    <a href="DangKyTaiKhoan.aspx">Đăng ký tài khoản</a> để theo dõi đơn hàng lần sau.
</div>

<uc:SummaryGioHangCtrl ID="SummaryGioHangCtrl1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
</asp:Content>
