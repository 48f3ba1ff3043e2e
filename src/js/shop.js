// The storefront's script: the functions the generated HTML calls, each on an endpoint the pages
// already serve (CS.aspx, AjaxLogin.aspx, GioHang.aspx, the page methods and the JSON service).
function $id(id) { return document.getElementById(id); }

function ajaxGet(url, done) {
    var x = new XMLHttpRequest();
    x.open('GET', url);
    x.onload = function () { done(x.responseText); };
    x.send();
}

function ajaxPost(url, data, done) {
    var x = new XMLHttpRequest();
    x.open('POST', url);
    x.setRequestHeader('Content-Type', 'application/x-www-form-urlencoded');
    x.onload = function () { done(x.responseText); };
    x.send(data);
}

function pageMethod(url, data, done) {
    var x = new XMLHttpRequest();
    x.open('POST', url);
    x.setRequestHeader('Content-Type', 'application/json; charset=utf-8');
    x.onload = function () { done(JSON.parse(x.responseText).d); };
    x.send(JSON.stringify(data));
}

// The generated buttons sit inside the page's form and call these without "return": keep
// them from submitting it.
function noSubmit() { var e = window.event; if (e && e.preventDefault) e.preventDefault(); }

function setHtml(id, html) { var e = $id(id); if (e) e.innerHTML = html; }

// CS.aspx answers "cart html;total;count" (or False).
function showCart(text) {
    if (text === 'False') return;
    var parts = text.split(';');
    var count = parts.pop(), total = parts.pop();
    setHtml('ThongTinDatHang', parts.join(';'));
    setHtml('TongTien', total + ' VNĐ');
    setHtml('TongTien2', total + ' VNĐ');
    setHtml('TongSP', count + ' Sản Phẩm');
}

function ThemVaoGioHang(id) { noSubmit(); ajaxGet('CS.aspx?ID=' + id + '&SL=0', showCart); return false; }
function AddToCart(id) { return ThemVaoGioHang(id); }
function RemoveSP(id) { ajaxGet('CS.aspx?RemoveCart=' + id, showCart); return false; }
function Compare(id) { noSubmit(); location.href = 'SoSanh.aspx?ID1=' + id; return false; }

function ThemVaoYeuThich(id) {
    noSubmit();
    ajaxGet('AjaxLogin.aspx?CheckLogin=1', function (logged) {
        if (logged !== 'True') { location.href = 'DangNhap.aspx'; return; }
        ajaxGet('CS.aspx?InsertWish=1&IDSP=' + id, function (text) {
            if (text === 'True') {
                var n = $id('soluongYT');
                if (n) n.innerHTML = parseInt(n.innerHTML || '0', 10) + 1;
                alert('Đã thêm vào danh sách yêu thích');
            } else if (text === 'Exist') {
                alert('Sản phẩm đã có trong danh sách yêu thích');
            }
        });
    });
    return false;
}

function DangKyEmail() {
    var email = $id('txtEmailNhanTin').value;
    pageMethod('CS.aspx/DangKyEmail', { Email: email }, function (ok) {
        setHtml('thongBaoNhanTin', ok ? 'Cảm ơn bạn đã đăng ký nhận tin.' : 'Đăng ký thất bại.');
    });
    return false;
}

// The password goes in the POST body, never in the address.
function DangNhapNhanh(next) {
    var data = 'id=' + encodeURIComponent($id('txtUserNhanh').value) +
        '&pw=' + encodeURIComponent($id('txtPassNhanh').value) + '&rm=' + ($id('chkNhoNhanh').checked ? 'true' : 'false');
    ajaxPost('AjaxLogin.aspx', data, function (text) {
        if (text && text !== 'False') location.href = next; else setHtml('loiDangNhapNhanh', 'Username hoặc password không đúng !!!');
    });
    return false;
}

function DangXuat() { ajaxGet('AjaxLogin.aspx?DangXuat=1', function () { location.href = 'Default.aspx'; }); return false; }

// Sends the named fields inside a block as a GET to the page that reads them from the query string.
function GuiForm(url, blockId) {
    var fields = $id(blockId).querySelectorAll('input[name], textarea[name], select[name]'), q = [];
    for (var i = 0; i < fields.length; i++) {
        var f = fields[i];
        if ((f.type === 'checkbox' || f.type === 'radio') && !f.checked) continue;
        q.push(encodeURIComponent(f.name) + '=' + encodeURIComponent(f.value));
    }
    location.href = url + '?' + q.join('&');
    return false;
}

function GuiDanhGia(idsp) {
    pageMethod('CS.aspx/LaySanPhamTheoLoai', {
        Ten: $id('txtTenDG').value, Email: $id('txtEmailDG').value, NoiDung: $id('txtNoiDungDG').value,
        Sao: $id('selSaoDG').value, IDSP: String(idsp)
    }, function (ok) {
        if (ok) location.reload(); else setHtml('thongBaoDG', 'Gửi đánh giá thất bại.');
    });
    return false;
}

function formatGia(n) { return String(n).replace(/\B(?=(\d{3})+(?!\d))/g, ','); }

function LaySanPhamTheoLoai(id) {
    ajaxGet('ixlaTroSer/ixlaTroServices.svc/LaySanPhamTheoLoai/' + id, function (text) {
        var list = JSON.parse(text), html = '';
        for (var i = 0; i < list.length; i++) {
            var sp = list[i];
            var hinh = sp.HINH_SAN_PHAM && sp.HINH_SAN_PHAM.length ? sp.HINH_SAN_PHAM[0].Hinh : '';
            html += "<div class='product'><a href='ChiTietSP.aspx?ID=" + sp.ID + "'><img src='images/products/" + hinh +
                "' alt='' width='80' /> " + sp.TenSanPham + "</a> <span class='price'>" + formatGia(sp.DonGia) +
                "đ</span> <button type='button' onclick='ThemVaoGioHang(" + sp.ID + ")'>Thêm</button></div>";
        }
        setHtml('dsSanPham', html || 'Chưa có sản phẩm.');
    });
}

function wcfDate(d) { var t = new Date(parseInt(/-?\d+/.exec(d)[0], 10)); return t.getDate() + '/' + (t.getMonth() + 1) + '/' + t.getFullYear(); }

function LayLichSuDatHang(idkh) {
    ajaxGet('ixlaTroSer/ixlaTroServices.svc/LayDanhSachDonHangTheoKhachHang/' + idkh, function (text) {
        var list = JSON.parse(text), html = '';
        for (var i = 0; i < list.length; i++) {
            var hd = list[i];
            html += "<div class='order'><h4>Đơn hàng " + hd.MaHD + " - " + wcfDate(hd.NgayDat) + " - " + formatGia(hd.ThanhTien) +
                "đ - " + (hd.TrangThai === 1 ? 'Đã thanh toán' : 'Chưa thanh toán') + "</h4><ul id='ct" + hd.MaHD + "'></ul></div>";
        }
        setHtml('dsDonHang', html || 'Bạn chưa có đơn hàng nào.');
        for (var j = 0; j < list.length; j++) LayChiTietDonHang(list[j].MaHD);
    });
}

function LayChiTietDonHang(mahd) {
    ajaxGet('ixlaTroSer/ixlaTroServices.svc/LayChiTietHDTheoMaHD/' + mahd, function (text) {
        var list = JSON.parse(text), html = '';
        for (var i = 0; i < list.length; i++) {
            var ct = list[i];
            html += '<li>' + ct.SAN_PHAM.TenSanPham + ' x ' + ct.SoLuong + ' - ' + formatGia(ct.DonGia) + 'đ (giảm ' + ct.GiamGia + '%)</li>';
        }
        setHtml('ct' + mahd, html);
    });
}

// Cart page: quantity buttons and inputs, and the delete buttons of each line.
function CapNhatGioHang(id, sl) {
    ajaxGet('GioHang.aspx?UpdateCart=1&ID=' + id + '&SL=' + sl, function (text) {
        var parts = text.split('@@@');
        if (parts.length !== 4) return;
        setHtml('p' + id, parts[0]);
        setHtml('TongT', parts[1]); setHtml('vat', parts[2]); setHtml('tongthanhtien', parts[3]);
    });
}

function XoaGioHang(id) {
    ajaxGet('GioHang.aspx?DeleteCart=1&ID=' + id, function (text) {
        var parts = text.split('@@@');
        var row = $id('row' + id);
        if (row) row.parentNode.removeChild(row);
        setHtml('TongT', parts[0]); setHtml('vat', parts[1]); setHtml('tongthanhtien', parts[2]);
    });
}

function ganGioHang() {
    var items = document.querySelectorAll('.quantity-input');
    for (var i = 0; i < items.length; i++)
        items[i].onchange = function () { CapNhatGioHang(this.getAttribute('data-id'), this.value); };
    var buttons = document.querySelectorAll('.minusbtn, .plusbtn');
    for (var j = 0; j < buttons.length; j++)
        buttons[j].onclick = function () {
            var id = this.getAttribute('data-id'), input = $id(id), sl = parseInt(input.value, 10) + (this.className.indexOf('plusbtn') >= 0 ? 1 : -1);
            if (sl < 1) return false;
            input.value = sl; CapNhatGioHang(id, sl); return false;
        };
    var removes = document.querySelectorAll('.remove');
    for (var k = 0; k < removes.length; k++)
        removes[k].onclick = function () { XoaGioHang(this.getAttribute('data-id')); return false; };
}
