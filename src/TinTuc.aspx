<%@ Page Title="Tin tức" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.TinTuc" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Tin tức</h2>
<asp:Repeater ID="Repeater1" runat="server">
    <ItemTemplate>
        <div class="news-item">
            <a href='Doc-tin.aspx?ID=<%# Eval("ID") %>'><img src='images/blog/<%# Eval("Hinh") %>' alt="" /> <%# HttpUtility.HtmlEncode(Eval("TieuDe")) %></a>
            <span><%# Eval("NgayTao", "{0:dd/MM/yyyy}") %> - <a href='TinTuc.aspx?IDTacGia=<%# Eval("NguoiTao") %>'><%# HttpUtility.HtmlEncode(Eval("NGUOI_DUNG.HoTen")) %></a></span>
            <p><%# HttpUtility.HtmlEncode(Eval("NoiDungTomTat")) %></p>
        </div>
    </ItemTemplate>
</asp:Repeater>
<uc:DanhMucBaiVietCtrl ID="DanhMucBaiVietCtrl1" runat="server" />
<uc:SanPhamMoiNhatCtrl ID="SanPhamMoiNhatCtrl1" runat="server" />
</asp:Content>
