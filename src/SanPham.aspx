<%@ Page Title="Sản phẩm" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.SanPham" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<uc:MenuLoaiSanPhamLienQuan ID="MenuLoaiSPLienQuanCtrl1" runat="server" />
<h2>Sản phẩm</h2>
<div id="dsSanPham">Đang tải...</div>
<script>LaySanPhamTheoLoai(<%= long.Parse(Request.QueryString["IDLoaiSP"] ?? "0") %>);</script>
<uc:MenuSPXemGanDay ID="MenuSPXemGanDay1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
</asp:Content>
