<%@ Page Title="Đọc tin" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.DocTin" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div class="article">
    <h2 id="TieuDe" runat="server"></h2>
    <span id="NgayTao" runat="server"></span> - <span id="NguoiTao" runat="server"></span>
    <asp:Image ID="imgTin" runat="server" AlternateText="" />
    <div id="NoiDung" runat="server"></div>
</div>
<uc:DanhMucBaiVietCtrl ID="DanhMucBaiVietCtrl1" runat="server" strTitle="Bài viết cùng tác giả" />
<uc:SanPhamMoiNhatCtrl ID="SanPhamMoiNhatCtrl1" runat="server" />
</asp:Content>
