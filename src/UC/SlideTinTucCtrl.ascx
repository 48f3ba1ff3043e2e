<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SlideTinTucCtrl" %>
<div class="box-block">
    <h3>Tin tức</h3>
    <div id="slideTinTuc" runat="server"></div>
</div>
