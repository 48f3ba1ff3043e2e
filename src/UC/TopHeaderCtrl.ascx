<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.TopHeaderCtrl" %>
<ul class="top-header">
    <li id="liDangNhap" runat="server"><a href="DangNhap.aspx">Đăng nhập</a></li>
    <li id="lidangky" runat="server"><a href="DangKyTaiKhoan.aspx">Đăng ký</a></li>
    <li id="liTenNhap" runat="server" style="display: none">Xin chào <span id="Ten" runat="server"></span>
        | <a href="LichSuDatHang.aspx">Lịch sử đặt hàng</a> | <a href="#" onclick="return DangXuat()">Đăng xuất</a></li>
    <li><a href="SanPhamYeuThich.aspx">Yêu thích (<span id="soluongYT" runat="server" clientidmode="Static">0</span>)</a></li>
</ul>
