<%@ Page Title="Cập nhật loại tin tức" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.NewsType.Update" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Cập nhật loại tin tức</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tên loại tin</label> <input type="text" id="txtNewsType" runat="server" /></div>
<div class="form-group"><label>Thứ tự</label> <input type="text" id="txtOrdinal" runat="server" /></div>
<div class="form-group"><label>Mô tả</label> <textarea id="txtSummary" runat="server" rows="3" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
