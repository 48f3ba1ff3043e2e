<%@ Page Title="Cập nhật loại sản phẩm" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" Inherits="DraleLio.Admin.ProductType.Update" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Cập nhật loại sản phẩm</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tên loại</label> <input type="text" id="txtProductName" runat="server" /></div>
<div class="form-group"><label>Hình ảnh</label> <asp:Image ID="imgProductType" runat="server" Width="100" /> <shop:FileUpload ID="fUpload" runat="server" /></div>
<div class="form-group"><label>Mô tả</label> <textarea id="txtSummary" runat="server" rows="3" cols="80"></textarea></div>
<div class="form-group"><label>Meta title</label> <textarea id="txtMetaTitle" runat="server" rows="1" cols="80"></textarea></div>
<div class="form-group"><label>Meta keyword</label> <textarea id="txtMetaKeyword" runat="server" rows="1" cols="80"></textarea></div>
<div class="form-group"><label>Meta description</label> <textarea id="txtMetaDescription" runat="server" rows="2" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
