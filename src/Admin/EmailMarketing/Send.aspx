<%@ Page Title="Gửi email marketing" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" ValidateRequest="false" Inherits="DraleLio.Admin.EmailMarketing.Send" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Gửi email marketing</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tiêu đề</label> <input type="text" id="txtEmailTitle" runat="server" /></div>
<div class="form-group"><label>Nội dung</label> <textarea id="txtContent" runat="server" clientidmode="Static" rows="12" cols="100"></textarea></div>
<asp:Button ID="btnSend" runat="server" Text="Gửi" OnClick="btnSend_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
<p>Chọn sản phẩm đưa vào thư:</p>
<table class="table">
    <thead><tr><th>Hình</th><th>Sản phẩm</th></tr></thead>
    <tbody id="lstProduct" runat="server"></tbody>
</table>
</asp:Content>
