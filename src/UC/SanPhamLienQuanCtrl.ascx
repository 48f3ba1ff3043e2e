<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SanPhamLienQuanCtrl" %>
<div class="box-block">
    <h3>Sản phẩm liên quan</h3>
    <div id="content" runat="server"></div>
</div>
