<%@ Control Language="C#" AutoEventWireup="true" Inherits="DraleLio.UC.TopMenuCtrl" %>
<div class="top-menu">
    <a href="Default.aspx">Trang chủ</a> | <a href="TinTuc.aspx">Tin tức</a> | <a href="SanPhamKhuyenMai.aspx">Khuyến mãi</a>
    | <a href="GioiThieu.aspx">Giới thiệu</a>
    <span class="search">
        <asp:TextBox ID="txtTuKhoa" runat="server" placeholder="Tìm sản phẩm" />
        <asp:TextBox ID="txtKieuTimkiem" runat="server" Text="SanPham" Visible="false" />
        <asp:LinkButton ID="lbTimKiem" runat="server" OnClick="lbTimKiem_OnClick">Tìm kiếm</asp:LinkButton>
    </span>
    <div class="trend">Xu hướng tìm kiếm:
        <asp:BulletedList ID="rptXuHuong" runat="server" DataTextField="TenSanPham" DisplayMode="Text" />
    </div>
    <div class="cart">
        <a href="GioHang.aspx">Giỏ hàng</a>: <span id="TongSP" runat="server" clientidmode="Static">0 Sản Phẩm</span>
        - <span id="TongTien" runat="server" clientidmode="Static">0 VNĐ</span>
        <div id="ThongTinDatHang" runat="server" clientidmode="Static"></div>
        Tổng cộng: <span id="TongTien2" runat="server" clientidmode="Static">0 VNĐ</span>
        <a href="GioHang.aspx">Xem giỏ hàng</a> | <a href="ThanhToanStep1.aspx">Thanh toán</a>
    </div>
</div>
