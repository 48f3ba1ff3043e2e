<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.DanhMucBaiVietCtrl" %>
<div class="news-menu">
    <h3>Danh mục tin tức</h3>
    <ul id="LoaiBaiVietContent" runat="server"></ul>
    <h3><%= strTitle ?? "Bài viết" %></h3>
    <ul>
        <asp:Repeater ID="rptDanhMuc" runat="server">
            <ItemTemplate><li><a href='Doc-tin.aspx?ID=<%# Eval("ID") %>'><%# HttpUtility.HtmlEncode(Eval("TieuDe")) %></a></li></ItemTemplate>
        </asp:Repeater>
    </ul>
</div>
