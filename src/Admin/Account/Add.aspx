<%@ Page Title="Thêm tài khoản" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Account.Add" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thêm tài khoản</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tên đăng nhập</label> <input type="text" id="txtUserName" runat="server" /></div>
<div class="form-group"><label>Mật khẩu</label> <input type="password" id="txtPassword" runat="server" /></div>
<div class="form-group"><label>Quyền</label> <span id="lstRole" runat="server"></span></div>
<div class="form-group"><label>Email</label> <input type="text" id="txtEmail" runat="server" /></div>
<div class="form-group"><label>Họ tên</label> <input type="text" id="txtFullName" runat="server" /></div>
<div class="form-group"><label>Ngày sinh (dd/MM/yyyy)</label> <input type="text" id="txtBirthDay" runat="server" /></div>
<div class="form-group"><label>Giới tính</label> <span id="lstGender" runat="server"></span></div>
<div class="form-group"><label>Điện thoại</label> <input type="text" id="txtPhone" runat="server" /></div>
<div class="form-group"><label>Địa chỉ</label> <textarea id="txtAddress" runat="server" rows="3" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
