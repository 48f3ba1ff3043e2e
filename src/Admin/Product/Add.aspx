<%@ Page Title="Thêm sản phẩm" Language="C#" MasterPageFile="~/Admin/Admin.Master" AutoEventWireup="true" ValidateRequest="false" Inherits="DraleLio.Admin.Product.Add" %>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Thêm sản phẩm</h2>
<div id="info" runat="server"></div>
<div class="form-group"><label>Tên sản phẩm</label> <input type="text" id="txtProductName" runat="server" /></div>
<div class="form-group"><label>Loại sản phẩm</label> <span id="lstProductType" runat="server"></span></div>
<div class="form-group"><label>Đơn giá</label> <input type="text" id="txtPrice" runat="server" /></div>
<div class="form-group"><label>Số lượng</label> <input type="text" id="txtQuantity" runat="server" /></div>
<div class="form-group"><label>Hình ảnh</label> <shop:FileUpload ID="fUpload" runat="server" AllowMultiple="true" /></div>
<div class="form-group"><label>Thương hiệu</label> <input type="text" id="txtBrand" runat="server" /></div>
<div class="form-group"><label>Tóm tắt</label> <textarea id="txtSummary" runat="server" rows="3" cols="80"></textarea></div>
<div class="form-group"><label>Mô tả chi tiết</label> <textarea id="txtContent" runat="server" rows="6" cols="80"></textarea></div>
<div class="form-group"><label>Thông tin thêm</label> <textarea id="txtInfoMore" runat="server" rows="3" cols="80"></textarea></div>
<div class="form-group"><label>Meta title</label> <textarea id="txtMetaTitle" runat="server" rows="1" cols="80"></textarea></div>
<div class="form-group"><label>Meta keyword</label> <textarea id="txtMetaKeyword" runat="server" rows="1" cols="80"></textarea></div>
<div class="form-group"><label>Meta description</label> <textarea id="txtMetaDescription" runat="server" rows="2" cols="80"></textarea></div>
<asp:Button ID="btnAdd" runat="server" Text="Lưu" OnClick="btnAdd_Click" /> <asp:Button ID="btnCancel" runat="server" Text="Hủy" OnClick="btnCancel_Click" />
</asp:Content>
