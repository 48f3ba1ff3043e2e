<%@ Page Title="Thông tin cá nhân" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.Account.Info" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thông tin cá nhân</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tên đăng nhập</label> <input type="text" id="txtUserName" runat="server" /></div>
<div class="form-group"><label>Email</label> <input type="text" id="txtEmail" runat="server" /></div>
<div class="form-group"><label>Họ tên</label> <input type="text" id="txtFullName" runat="server" /></div>
<div class="form-group"><label>Ngày sinh (dd/MM/yyyy)</label> <input type="text" id="txtBirthDay" runat="server" /></div>
<div class="form-group"><label>Giới tính</label> <span id="lstGender" runat="server"></span></div>
<div class="form-group"><label>Điện thoại</label> <input type="text" id="txtPhone" runat="server" /></div>
<div class="form-group"><label>Địa chỉ</label> <textarea id="txtAddress" runat="server" rows="3" cols="80"></textarea></div>
<asp:Button ID="btnUpdate" runat="server" Text="Cập nhật" OnClick="btnUpdate_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
