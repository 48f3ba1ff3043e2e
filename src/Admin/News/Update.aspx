<%@ Page Title="Cập nhật tin tức" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" ValidateRequest="false" Inherits="DraleLio.Admin.News.Update" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Cập nhật tin tức</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tiêu đề</label> <input type="text" id="txtNewsName" runat="server" /></div>
<div class="form-group"><label>Loại tin</label> <span id="lstNewsType" runat="server"></span></div>
<div class="form-group"><label>Hình ảnh</label> <asp:Image ID="imgBackground" runat="server" Width="100" /> <asp:FileUpload ID="imgRoot" runat="server" /></div>
<div class="form-group"><label>Tóm tắt</label> <textarea id="txtSummary" runat="server" rows="3" cols="80"></textarea></div>
<div class="form-group"><label>Nội dung</label> <textarea id="txtContent" runat="server" rows="8" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
