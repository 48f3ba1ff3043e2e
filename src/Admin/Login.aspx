<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Admin.Login" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Đăng nhập quản trị</title>
</head>
<body>
    <form id="form1" runat="server">
        <h2>Đăng nhập quản trị</h2>
        <div id="txtInfo" runat="server"></div>
        <div>Tên đăng nhập: <input type="text" id="txtUserName" runat="server" /></div>
        <div>Mật khẩu: <input type="password" id="txtPassword" runat="server" /></div>
        <asp:Button ID="btnLogin" runat="server" Text="Đăng nhập" OnClick="btnLogin_Click" />
    </form>
</body>
</html>
