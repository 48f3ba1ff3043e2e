<%@ Page Language="C#" AutoEventWireup="true" Inherits="DraleLio.Default" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <title>Lumen - Trang chủ</title>
    <link rel="stylesheet" href="css/site.css" />
    <script src="js/shop.js"></script>
</head>
<body>
    <form id="form1" runat="server">
        <uc:TopHeaderCtrl ID="TopHeaderCtrl1" runat="server" />
        <uc:TopMenuCtrl ID="TopMenuCtrl1" runat="server" />
        <uc:MenuLoaiSPCtrl ID="MenuLoaiSPCtrl1" runat="server" />
        <div class="main">
            <div class="trend">Xu hướng tìm kiếm: <span id="lnkXuHuongTimKiem" runat="server"></span></div>
            <uc:SlideDefault ID="SlideDefault1" runat="server" />
            <uc:SanPhamHotCtrl ID="SanPhamHotCtrl1" runat="server" />
            <uc:SanPhamMoiNhatCtrl ID="SanPhamMoiNhatCtrl1" runat="server" />
            <uc:SanPhamTrangChuCtrl ID="SanPhamTrangChuCtrl1" runat="server" />
            <uc:MeneMetroBottomCtrl ID="MeneMetroBottomCtrl1" runat="server" />
            <uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
            <uc:DangKyNhanTinCtrl ID="DangKyNhanTinCtrl1" runat="server" />
            <uc:SlideTinTucCtrl ID="SlideTinTucCtrl1" runat="server" />
        </div>
    </form>
</body>
</html>
