<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.MenuAccountCtrl" %>
<ul class="menu-account">
    <li><a href="DangNhap.aspx">Đăng nhập</a></li>
    <li><a href="DangKyTaiKhoan.aspx">Đăng ký tài khoản</a></li>
    <li><a href="LichSuDatHang.aspx">Lịch sử đặt hàng</a></li>
    <li><a href="SanPhamYeuThich.aspx">Sản phẩm yêu thích</a></li>
    <li><a href="GioHang.aspx">Giỏ hàng</a></li>
</ul>
