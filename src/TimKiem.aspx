<%@ Page Title="Tìm kiếm" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.TimKiem" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<h2>Kết quả tìm kiếm: <%: Request.QueryString["Search"] %></h2>
<asp:ListView ID="ListView1" runat="server" OnItemDataBound="ListView1_ItemDataBound">
    <LayoutTemplate><div class="product-list"><asp:PlaceHolder ID="itemPlaceholder" runat="server" /></div></LayoutTemplate>
    <ItemTemplate>
        <div class="product-block">
            <a href='ChiTietSP.aspx?ID=<%# Eval("ID") %>'><asp:Image ID="SpecIcon" runat="server" AlternateText="" /> <%# HttpUtility.HtmlEncode(Eval("TenSanPham")) %></a>
            <asp:Label ID="rating" runat="server" /> (<asp:Label ID="LuotXem" runat="server" /> đánh giá)
            <span class="price-new"><asp:Label ID="newPrice" runat="server" /></span> <span class="price-old"><asp:Label ID="oldPrice" runat="server" /></span>
            <button type="button" onclick='ThemVaoGioHang(<%# Eval("ID") %>)'>Thêm</button>
            <button type="button" onclick='ThemVaoYeuThich(<%# Eval("ID") %>)'>Yêu thích</button>
            <button type="button" onclick='Compare(<%# Eval("ID") %>)'>So sánh</button>
        </div>
    </ItemTemplate>
    <EmptyDataTemplate>Không tìm thấy sản phẩm.</EmptyDataTemplate>
</asp:ListView>
</asp:Content>
