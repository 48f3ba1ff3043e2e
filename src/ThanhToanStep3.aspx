<%@ Page Title="Thanh toán - Bước 3" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.ThanhToanStep3" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thanh toán - Bước 3: Xác nhận đơn hàng</h2>
<div class="customer">
    Họ tên: <span id="lblHoTen" runat="server"></span><br />
    Email: <span id="lblEmail" runat="server"></span><br />
    Số điện thoại: <span id="lblDienThoai" runat="server"></span><br />
    Địa chỉ: <span id="lblDiaChi" runat="server"></span> (<a href="ThanhToanStep2.aspx">sửa</a>)
</div>
<div class="payment">
    <asp:RadioButtonList ID="rblThanhToan" runat="server">
        <asp:ListItem Value="COD" Selected="True">Tiền mặt khi nhận hàng</asp:ListItem>
        <asp:ListItem Value="CARD">Thanh toán bằng thẻ</asp:ListItem>
    </asp:RadioButtonList>
    Ghi chú: <asp:TextBox ID="txtGhiChu" runat="server" /><br />
    <asp:Button ID="btnDatHang" runat="server" Text="Đặt hàng" OnClick="btnDatHang_Click" />
    <span id="lblLoi" runat="server"></span>
</div>

<uc:SummaryGioHangCtrl ID="SummaryGioHangCtrl1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
</asp:Content>
