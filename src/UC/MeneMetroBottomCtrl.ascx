<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.MeneMetroBottomCtrl" %>
<div class="box-block">
    <h3>Laptop</h3>
    <asp:Repeater ID="rptMucPhi" runat="server">
        <ItemTemplate>
            <div class="product-block"><a href='ChiTietSP.aspx?ID=<%# Eval("ID") %>'><%# HttpUtility.HtmlEncode(Eval("TenSanPham")) %></a>
                <span class="price"><%# Eval("DonGia", "{0:N0}") %>đ</span></div>
        </ItemTemplate>
    </asp:Repeater>
</div>
