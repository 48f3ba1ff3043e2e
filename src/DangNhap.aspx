<%@ Page Title="Đăng nhập" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.DangNhap" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc:MenuAccountCtrl ID="MenuAccountCtrl1" runat="server" />
<h2>Đăng nhập</h2>
<div id="error" runat="server"></div>
Tên đăng nhập: <input type="text" name="User" /><br />
Mật khẩu: <input type="password" name="Pass" /><br />
<input type="submit" value="Đăng nhập" />
</asp:Content>
