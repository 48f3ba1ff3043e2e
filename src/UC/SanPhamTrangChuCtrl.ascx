<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SanPhamTrangChuCtrl" %>
<div id="content" runat="server"></div>
