<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SanPhamHotCtrl" %>
<div class="box-block">
    <h3>Sản phẩm bán chạy</h3>
    <div id="Content" runat="server"></div>
</div>
