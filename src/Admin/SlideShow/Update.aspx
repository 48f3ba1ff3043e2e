<%@ Page Title="Cập nhật slide" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.SlideShow.Update" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Cập nhật slide</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tiêu đề</label> <input type="text" id="txtSlideName" runat="server" /></div>
<div class="form-group"><label>Hình ảnh</label> <asp:Image ID="imgSlide" runat="server" Width="100" /> <shop:FileUpload ID="fUpload" runat="server" /></div>
<div class="form-group"><label>Thứ tự</label> <input type="text" id="txtOrdinal" runat="server" /></div>
<div class="form-group"><label>Liên kết</label> <input type="text" id="txtLink" runat="server" /></div>
<div class="form-group"><label>Mô tả</label> <textarea id="txtSummary" runat="server" rows="3" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
