<%@ Page Title="Đăng ký tài khoản" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.DangKyTaiKhoan" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc:MenuAccountCtrl ID="MenuAccountCtrl1" runat="server" />
<h2>Đăng ký tài khoản</h2>
<div id="error" runat="server" class="error"></div>
<div id="formDangKy">
    Họ tên: <input type="text" name="hoten" /><br />
    Email: <input type="text" name="email" /><br />
    Điện thoại: <input type="text" name="DienThoai" /><br />
    Địa chỉ: <input type="text" name="DiaChi" /><br />
    Tên đăng nhập: <input type="text" name="UserName" /><br />
    Mật khẩu: <input type="password" name="PassWord" /><br />
    <label><input type="checkbox" name="DangKy" /> Nhận tin khuyến mãi qua email</label><br />
    <button type="submit">Đăng ký</button>
</div>
</asp:Content>
