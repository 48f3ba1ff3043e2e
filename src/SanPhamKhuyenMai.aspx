<%@ Page Title="Khuyến mãi" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.SanPhamKhuyenMai" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Sản phẩm khuyến mãi</h2>
<asp:ListView ID="ListView1" runat="server" OnItemDataBound="ListView1_ItemDataBound">
    <LayoutTemplate><div class="product-list"><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></div></LayoutTemplate>
    <ItemTemplate>
        <div class="product-block">
            <a href='ChiTietSP.aspx?ID=<%# Eval("ID") %>'><asp:Image ID="SpecIcon" runat="server" AlternateText="" /> <%# HttpUtility.HtmlEncode(Eval("TenSanPham")) %></a>
            <asp:Label ID="rating" runat="server" /> (<asp:Label ID="LuotXem" runat="server" /> đánh giá)
            <span class="price-new"><%# string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", (long)Eval("DonGia") - (long)Eval("DonGia") * (int)Eval("GiamGia") / 100) %>đ</span>
            <span class="price-old"><%# Eval("DonGia", "{0:N0}") %>đ</span> (-<%# Eval("GiamGia") %>%)
            <button type="button" onclick='ThemVaoGioHang(<%# Eval("ID") %>)'>Thêm</button>
            <button type="button" onclick='ThemVaoYeuThich(<%# Eval("ID") %>)'>Yêu thích</button>
            <button type="button" onclick='Compare(<%# Eval("ID") %>)'>So sánh</button>
        </div>
    </ItemTemplate>
    <EmptyDataTemplate>Hiện chưa có chương trình khuyến mãi.</EmptyDataTemplate>
</asp:ListView>
</asp:Content>
