<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.SummaryGioHangCtrl" %>
<div class="cart-summary">
    Tạm tính: <span id="sTongTien" runat="server"></span><br />
    VAT (10%): <span id="sVAT" runat="server"></span><br />
    Thành tiền: <span id="sThanhTien" runat="server"></span>
</div>
