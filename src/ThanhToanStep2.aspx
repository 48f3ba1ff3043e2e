<%@ Page Title="Thanh toán - Bước 2" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.ThanhToanStep2" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thanh toán - Bước 2: Địa chỉ giao hàng</h2>
<div id="formDiaChi">
    Họ tên: <input type="text" id="txtHoTen" runat="server" /><br />
    Email: <input type="text" id="txtEmail" runat="server" /><br />
    Số điện thoại: <input type="text" id="txtSoDienThoai" runat="server" /><br />
    Địa chỉ: <input type="text" id="txtDiaChi" runat="server" /><br />
    <button type="button" onclick="GuiForm('ThanhToanStep2.aspx', 'formDiaChi')">Tiếp tục</button>
</div>

<uc:SummaryGioHangCtrl ID="SummaryGioHangCtrl1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
</asp:Content>
