<%@ Page Title="Chi tiết sản phẩm" Language="C#" MasterPageFile="~/Main.Master" AutoEventWireup="true" Inherits="DraleLio.ChiTietSP" %>
<asp:Content ID="Content1" ContentPlaceHolderID="head" runat="server"></asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
<div class="product-detail">
    <h2><%: SanPham.TenSanPham %></h2>
    <ul id="liHinhSP" runat="server"></ul>
    <div id="rating" runat="server"></div> (<%= SanPham.DANH_GIA.Count %> đánh giá)
    <p>Thương hiệu: <%: SanPham.ThuongHieu %></p>
    <% if (SanPham.NgayBatDau <= DateTime.Now && SanPham.NgayKetThuc >= DateTime.Now) { %>
    <p class="price">Giá: <span class="price-new"><%= string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", SanPham.DonGia - SanPham.DonGia * SanPham.GiamGia / 100) %>đ</span>
        <span class="price-old"><%= string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", SanPham.DonGia) %>đ</span> (-<%= SanPham.GiamGia %>%)</p>
    <% } else { %>
    <p class="price">Giá: <span class="price-new"><%= string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:0,0}", SanPham.DonGia) %>đ</span></p>
    <% } %>
    <button type="button" onclick="ThemVaoGioHang(<%= SanPham.ID %>)">Thêm vào giỏ</button>
    <button type="button" onclick="ThemVaoYeuThich(<%= SanPham.ID %>)">Yêu thích</button>
    <button type="button" onclick="Compare(<%= SanPham.ID %>)">So sánh</button>
    <p><%: SanPham.MoTaTomTat %></p>
    <div><%= SanPham.MoTaChiTiet %></div>
    <p><%: SanPham.ThongTinThem %></p>
</div>
<div class="reviews">
    <h3>Đánh giá</h3>
    <% foreach (var dg in SanPham.DANH_GIA) { %>
    <p><b><%: dg.Ten %></b> (<%= dg.SoSao %> sao): <%: dg.NoiDung %></p>
    <% } %>
    <div id="formDanhGia">
        Tên: <input type="text" id="txtTenDG" /> Email: <input type="text" id="txtEmailDG" />
        Số sao: <select id="selSaoDG"><option>5</option><option>4</option><option>3</option><option>2</option><option>1</option></select><br />
        <textarea id="txtNoiDungDG" rows="3" cols="60"></textarea><br />
        <button type="button" onclick="GuiDanhGia(<%= SanPham.ID %>)">Gửi đánh giá</button> <span id="thongBaoDG"></span>
    </div>
</div>
<uc:SanPhamLienQuanCtrl ID="SanPhamLienQuanCtrl1" runat="server" />
<uc:SanPhamDacBietCtrl ID="SanPhamDacBietCtrl1" runat="server" />
<uc:MeneMetroBottomCtrl ID="MeneMetroBottomCtrl1" runat="server" />
</asp:Content>
