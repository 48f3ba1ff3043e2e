<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.DangKyNhanTinCtrl" %>
<div class="newsletter">
    Đăng ký nhận tin khuyến mãi: <input type="text" id="txtEmailNhanTin" placeholder="Email" />
    <button type="button" onclick="DangKyEmail()">Đăng ký</button> <span id="thongBaoNhanTin"></span>
</div>
