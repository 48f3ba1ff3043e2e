-- Schema of the shop's SQLite database (App_Data/IxlaTro.db is made from this file).
CREATE TABLE BAI_VIET (
    ID INTEGER PRIMARY KEY,
    TieuDe TEXT,
    NoiDungTomTat TEXT,
    NoiDungChiTiet TEXT,
    TrangThai INTEGER NOT NULL,
    NgayTao DATETIME NOT NULL,
    Hinh TEXT,
    NguoiTao INTEGER NOT NULL REFERENCES NGUOI_DUNG(ID),
    IDLoaiBaiViet INTEGER NOT NULL REFERENCES LOAI_BAI_VIET(ID)
);
CREATE TABLE CAU_HINH_WEBSITE (
    Id INTEGER PRIMARY KEY,
    PhanTrangAdmin INTEGER NOT NULL,
    SmtpGMail TEXT,
    SmtpPassGMail TEXT,
    SmtpMail TEXT,
    SmtpPass TEXT,
    DienThoaiLienHe TEXT,
    Logo TEXT,
    LinkTwitter TEXT,
    LinkFaceBook TEXT,
    LinkFlickr TEXT,
    LinkGooglePlus TEXT,
    Footer TEXT,
    DiaChiCongTy TEXT,
    EmailLienHe TEXT
);
CREATE TABLE CHI_TIET_HD (
    MaCT INTEGER PRIMARY KEY,
    MaHD INTEGER NOT NULL REFERENCES HOA_DON(MaHD),
    IDSanPham INTEGER NOT NULL REFERENCES SAN_PHAM(ID),
    DonGia REAL NOT NULL,
    SoLuong INTEGER NOT NULL,
    GiamGia INTEGER NOT NULL
);
CREATE TABLE CON_NGUOI (
    ID INTEGER PRIMARY KEY,
    Ten TEXT,
    Ho TEXT,
    NgaySinh DATETIME,
    GioiTinh INTEGER,
    DiaChi TEXT,
    SoDienThoai TEXT,
    Email TEXT,
    IDTinhThanh INTEGER REFERENCES TINH_THANH(ID),
    IDQuanHuyen INTEGER REFERENCES QUAN_HUYEN(ID),
    IDPhuongXa INTEGER REFERENCES PHUONG_XA(ID)
);
CREATE TABLE DANG_KY_NHAN_MAIL (
    ID INTEGER PRIMARY KEY,
    Email TEXT,
    HoTen TEXT,
    DiaChi TEXT,
    TrangThai INTEGER NOT NULL
);
CREATE TABLE DANH_GIA (
    ID INTEGER PRIMARY KEY,
    Ten TEXT,
    Email TEXT,
    TieuDe TEXT,
    NoiDung TEXT,
    SoSao INTEGER NOT NULL,
    TrangThai INTEGER NOT NULL,
    NgayThem DATETIME NOT NULL,
    NgaySua DATETIME,
    IDSanPham INTEGER NOT NULL REFERENCES SAN_PHAM(ID) ON DELETE CASCADE
);
CREATE TABLE HINH_SAN_PHAM (
    ID INTEGER PRIMARY KEY,
    IDSanPham INTEGER NOT NULL REFERENCES SAN_PHAM(ID) ON DELETE CASCADE,
    Hinh TEXT
);
CREATE TABLE HOA_DON (
    MaHD INTEGER PRIMARY KEY,
    MaKH INTEGER,
    NgayDat DATETIME NOT NULL,
    HoTen TEXT,
    Email TEXT,
    DienThoai TEXT,
    DiaChi TEXT,
    TrangThai INTEGER NOT NULL,
    GhiChu TEXT,
    ThanhTien REAL NOT NULL,
    PhuongThucThanhThoan TEXT
);
CREATE TABLE KHACH_HANG (
    ID INTEGER PRIMARY KEY,
    IDNhomKhachHang INTEGER NOT NULL REFERENCES NHOM_KHACH_HANG(ID),
    TenDangNhap TEXT,
    MatKhau TEXT,
    Email TEXT,
    HoTen TEXT,
    NgaySinh DATETIME,
    GioiTinh INTEGER,
    DienThoai TEXT,
    DiaChi TEXT
);
CREATE TABLE LOAI_BAI_VIET (
    ID INTEGER PRIMARY KEY,
    Ten TEXT,
    MoTa TEXT,
    ThuTu INTEGER NOT NULL
);
CREATE TABLE LOAI_SAN_PHAM (
    ID INTEGER PRIMARY KEY,
    TenLoai TEXT,
    MoTa TEXT,
    TrangThai INTEGER NOT NULL,
    NgayTao DATETIME NOT NULL,
    NgaySua DATETIME,
    MetaTitle TEXT,
    MetaDescription TEXT,
    MetaKeyword TEXT,
    MaLoaiCha INTEGER NOT NULL,
    DacBiet INTEGER,
    HinhAnh TEXT
);
CREATE TABLE NGUOI_DUNG (
    ID INTEGER PRIMARY KEY,
    TenDangNhap TEXT,
    MatKhau TEXT,
    Email TEXT,
    HoTen TEXT,
    NgaySinh DATETIME NOT NULL,
    GioiTinh INTEGER NOT NULL,
    DienThoai TEXT,
    DiaChi TEXT,
    IDLoaiNguoiDung INTEGER NOT NULL
);
CREATE TABLE NHOM_KHACH_HANG (
    ID INTEGER PRIMARY KEY,
    TenNhom TEXT,
    MoTa TEXT,
    MetaTitle TEXT,
    MetaDescription TEXT,
    MetaKeyword TEXT
);
CREATE TABLE PHUONG_XA (
    ID INTEGER PRIMARY KEY,
    TenPhuongXa TEXT,
    Type TEXT,
    ToaDo TEXT,
    IDQuanHuyen INTEGER NOT NULL REFERENCES QUAN_HUYEN(ID)
);
CREATE TABLE QUAN_HUYEN (
    ID INTEGER PRIMARY KEY,
    TenQuanHuyen TEXT,
    Type TEXT,
    ToaDo TEXT,
    IDTinhThanh INTEGER NOT NULL REFERENCES TINH_THANH(ID)
);
CREATE TABLE SAN_PHAM (
    ID INTEGER PRIMARY KEY,
    TenSanPham TEXT,
    MoTaTomTat TEXT,
    MoTaChiTiet TEXT,
    ThongTinThem TEXT,
    SoLuong INTEGER NOT NULL,
    DonGia INTEGER NOT NULL,
    GiamGia INTEGER,
    NgayBatDau DATETIME,
    NgayKetThuc DATETIME,
    TrangThai INTEGER NOT NULL,
    ThuongHieu TEXT,
    NgayThem DATETIME NOT NULL,
    NgaySua DATETIME,
    DacBiet INTEGER,
    MetaTitle TEXT,
    MetaDescription TEXT,
    MetaKeyword TEXT,
    Xoa INTEGER,
    IDLoaiSanPham INTEGER NOT NULL REFERENCES LOAI_SAN_PHAM(ID)
);
CREATE TABLE SAN_PHAM_YEU_THICH (
    ID INTEGER PRIMARY KEY,
    IDKH INTEGER NOT NULL REFERENCES KHACH_HANG(ID),
    IDSanPham INTEGER NOT NULL REFERENCES SAN_PHAM(ID) ON DELETE CASCADE
);
CREATE TABLE SLIDESHOW (
    ID INTEGER PRIMARY KEY,
    TieuDe TEXT,
    MoTa TEXT,
    ThuTu INTEGER NOT NULL,
    TrangThai INTEGER NOT NULL,
    HinhAnh TEXT,
    Link TEXT
);
CREATE TABLE sysdiagrams (
    name TEXT NOT NULL,
    principal_id INTEGER NOT NULL,
    diagram_id INTEGER PRIMARY KEY,
    version INTEGER,
    definition BLOB
);
CREATE TABLE TINH_THANH (
    ID INTEGER PRIMARY KEY,
    TenTinhThanh TEXT,
    Loai TEXT
);
CREATE TABLE UPLOAD (
    ID INTEGER PRIMARY KEY,
    IDSanPham INTEGER NOT NULL REFERENCES SAN_PHAM(ID) ON DELETE CASCADE,
    TenFile TEXT
);

-- Seed data: enough to run every page by hand.
INSERT INTO CAU_HINH_WEBSITE (Id, PhanTrangAdmin, SmtpGMail, SmtpPassGMail, SmtpMail, SmtpPass, DienThoaiLienHe, Logo, Footer, DiaChiCongTy, EmailLienHe) VALUES (1, 10, 'shop@lumen.example', 'smtp-password', 'shop@lumen.example', 'smtp-password', '0123 456 789', 'logo.png', 'Lumen', '1 Đường Lê Lợi, Quận 1', 'lienhe@lumen.example');
INSERT INTO NGUOI_DUNG (ID, TenDangNhap, MatKhau, Email, HoTen, NgaySinh, GioiTinh, DienThoai, DiaChi, IDLoaiNguoiDung) VALUES
    (1, 'admin', '0192023a7bbd73250516f069df18b500', 'admin@lumen.example', 'Quản Trị Viên', '1990-01-01 00:00:00', 0, '0900000001', 'Hà Nội', 1),
    (2, 'nhanvien', 'f5fce1662295e09e104dc99a27978510', 'nhanvien@lumen.example', 'Nhân Viên Bán Hàng', '1995-05-05 00:00:00', 1, '0900000002', 'Đà Nẵng', 2);
INSERT INTO NHOM_KHACH_HANG (ID, TenNhom, MoTa) VALUES (1, 'Khách hàng thường', 'Nhóm mặc định của khách đăng ký');
INSERT INTO KHACH_HANG (ID, IDNhomKhachHang, TenDangNhap, MatKhau, Email, HoTen, DienThoai, DiaChi) VALUES (1, 1, 'khachhang', 'd967b6f060df78d405c0dbd412df5f51', 'khachhang@lumen.example', 'Nguyễn Văn Khách', '0911111111', '12 Trần Hưng Đạo, Huế');
INSERT INTO LOAI_SAN_PHAM (ID, TenLoai, MoTa, TrangThai, NgayTao, MaLoaiCha, DacBiet, HinhAnh) VALUES
    (1, 'Điện thoại', 'Danh mục điện thoại', 1, '2026-01-02 08:00:00', 0, 1, NULL),
    (2, 'Máy tính', 'Danh mục máy tính', 1, '2026-01-03 08:00:00', 0, 1, NULL),
    (3, 'Phụ kiện', 'Danh mục phụ kiện', 1, '2026-01-04 08:00:00', 0, 0, NULL),
    (4, 'Điện thoại thông minh', 'Danh mục điện thoại thông minh', 1, '2026-01-05 08:00:00', 1, 1, NULL),
    (5, 'Điện thoại phổ thông', 'Danh mục điện thoại phổ thông', 1, '2026-01-06 08:00:00', 1, 1, NULL),
    (6, 'Laptop', 'Danh mục laptop', 1, '2026-01-07 08:00:00', 2, 1, NULL),
    (7, 'Máy tính bảng', 'Danh mục máy tính bảng', 1, '2026-01-08 08:00:00', 2, 1, NULL),
    (8, 'Laptop văn phòng', 'Danh mục laptop văn phòng', 1, '2026-01-09 08:00:00', 6, 1, NULL),
    (9, 'Laptop chơi game', 'Danh mục laptop chơi game', 1, '2026-01-01 08:00:00', 6, 1, NULL),
    (10, 'Tai nghe', 'Danh mục tai nghe', 1, '2026-01-02 08:00:00', 3, 1, NULL),
    (11, 'Sạc dự phòng', 'Danh mục sạc dự phòng', 1, '2026-01-03 08:00:00', 3, 0, NULL);
INSERT INTO SAN_PHAM (ID, TenSanPham, MoTaTomTat, MoTaChiTiet, ThongTinThem, SoLuong, DonGia, GiamGia, NgayBatDau, NgayKetThuc, TrangThai, ThuongHieu, NgayThem, DacBiet, Xoa, IDLoaiSanPham) VALUES
    (1, 'Điện thoại Sao Mai S1', 'Tóm tắt Điện thoại Sao Mai S1', '<p>Mô tả chi tiết Điện thoại Sao Mai S1.</p>', 'Bảo hành 12 tháng', 50, 5990000, 10, '2020-01-01 00:00:00', '2099-12-31 00:00:00', 1, 'Sao Mai', '2026-01-01 09:00:00', 1, 0, 4),
    (2, 'Điện thoại Sao Mai S2 Pro', 'Tóm tắt Điện thoại Sao Mai S2 Pro', '<p>Mô tả chi tiết Điện thoại Sao Mai S2 Pro.</p>', 'Bảo hành 12 tháng', 40, 8990000, 0, NULL, NULL, 1, 'Sao Mai', '2026-02-01 09:00:00', 0, 0, 4),
    (3, 'Điện thoại Bình Minh B10', 'Tóm tắt Điện thoại Bình Minh B10', '<p>Mô tả chi tiết Điện thoại Bình Minh B10.</p>', 'Bảo hành 12 tháng', 100, 790000, 0, NULL, NULL, 1, 'Bình Minh', '2026-03-01 09:00:00', 1, 0, 5),
    (4, 'Laptop Trường Sơn 14', 'Tóm tắt Laptop Trường Sơn 14', '<p>Mô tả chi tiết Laptop Trường Sơn 14.</p>', 'Bảo hành 12 tháng', 20, 15490000, 15, '2020-01-01 00:00:00', '2099-12-31 00:00:00', 1, 'Trường Sơn', '2026-04-01 09:00:00', 0, 0, 8),
    (5, 'Laptop Trường Sơn Gaming 16', 'Tóm tắt Laptop Trường Sơn Gaming 16', '<p>Mô tả chi tiết Laptop Trường Sơn Gaming 16.</p>', 'Bảo hành 12 tháng', 10, 32990000, 0, NULL, NULL, 1, 'Trường Sơn', '2026-05-01 09:00:00', 1, 0, 9),
    (6, 'Máy tính bảng Hoa Sen 10', 'Tóm tắt Máy tính bảng Hoa Sen 10', '<p>Mô tả chi tiết Máy tính bảng Hoa Sen 10.</p>', 'Bảo hành 12 tháng', 30, 7490000, 20, '2020-01-01 00:00:00', '2099-12-31 00:00:00', 1, 'Hoa Sen', '2026-06-01 09:00:00', 0, 0, 7),
    (7, 'Tai nghe Gió Nhẹ', 'Tóm tắt Tai nghe Gió Nhẹ', '<p>Mô tả chi tiết Tai nghe Gió Nhẹ.</p>', 'Bảo hành 12 tháng', 200, 490000, 0, NULL, NULL, 1, 'Gió Nhẹ', '2026-07-01 09:00:00', 0, 0, 10),
    (8, 'Sạc dự phòng Năng Lượng 10000', 'Tóm tắt Sạc dự phòng Năng Lượng 10000', '<p>Mô tả chi tiết Sạc dự phòng Năng Lượng 10000.</p>', 'Bảo hành 12 tháng', 150, 390000, 5, '2020-01-01 00:00:00', '2099-12-31 00:00:00', 1, 'Năng Lượng', '2026-08-01 09:00:00', 0, 0, 11),
    (9, 'Laptop Trường Sơn 13 Air', 'Tóm tắt Laptop Trường Sơn 13 Air', '<p>Mô tả chi tiết Laptop Trường Sơn 13 Air.</p>', 'Bảo hành 12 tháng', 15, 18990000, 0, NULL, NULL, 1, 'Trường Sơn', '2026-09-01 09:00:00', 1, 0, 6);
INSERT INTO HINH_SAN_PHAM (IDSanPham, Hinh) VALUES
    (1, 'sp1.png'),
    (2, 'sp2.png'),
    (3, 'sp3.png'),
    (4, 'sp4.png'),
    (5, 'sp5.png'),
    (6, 'sp6.png'),
    (7, 'sp7.png'),
    (8, 'sp8.png'),
    (9, 'sp9.png'),
    (1, 'sp1b.png'),
    (4, 'sp4b.png');
INSERT INTO DANH_GIA (Ten, Email, TieuDe, NoiDung, SoSao, TrangThai, NgayThem, IDSanPham) VALUES
    ('Lan', 'lan@lumen.example', 'Tiêu đề', 'Máy chạy mượt, pin tốt.', 5, 1, '2026-03-01 10:00:00', 1),
    ('Minh', 'minh@lumen.example', 'Tiêu đề', 'Ổn trong tầm giá.', 4, 1, '2026-03-02 10:00:00', 1),
    ('Hà', 'ha@lumen.example', 'Tiêu đề', 'Màn hình đẹp.', 4, 1, '2026-03-03 10:00:00', 4);
INSERT INTO HOA_DON (MaHD, MaKH, NgayDat, HoTen, Email, DienThoai, DiaChi, TrangThai, GhiChu, ThanhTien, PhuongThucThanhThoan) VALUES
    (1, 1, '2026-06-01 10:00:00', 'Nguyễn Văn Khách', 'khachhang@lumen.example', '0911111111', '12 Trần Hưng Đạo, Huế', 1, 'Giao giờ hành chính', 6469100, 'COD'),
    (2, NULL, '2026-07-01 15:30:00', 'Trần Thị Vãng Lai', 'vanglai@lumen.example', '0922222222', '5 Nguyễn Huệ, TP.HCM', 0, '', 14890700, 'COD');
INSERT INTO CHI_TIET_HD (MaHD, IDSanPham, DonGia, SoLuong, GiamGia) VALUES
    (1, 1, 5990000, 1, 10),
    (1, 7, 490000, 1, 0),
    (2, 4, 15490000, 1, 15),
    (2, 8, 390000, 1, 5);
INSERT INTO LOAI_BAI_VIET (ID, Ten, MoTa, ThuTu) VALUES (1, 'Tin công nghệ', 'Tin tức về thiết bị mới', 1), (2, 'Khuyến mãi', 'Chương trình ưu đãi', 2);
INSERT INTO BAI_VIET (ID, TieuDe, NoiDungTomTat, NoiDungChiTiet, TrangThai, NgayTao, Hinh, NguoiTao, IDLoaiBaiViet) VALUES
    (1, 'Ra mắt điện thoại Sao Mai S2 Pro', 'Mẫu điện thoại mới với camera kép.', '<p>Sao Mai S2 Pro có camera kép và pin lớn.</p>', 1, '2026-05-01 08:00:00', 'blog1.png', 1, 1),
    (2, 'Giảm giá laptop mùa tựu trường', 'Laptop giảm đến 15%.', '<p>Chương trình giảm giá laptop cho học sinh, sinh viên.</p>', 1, '2026-08-15 08:00:00', 'blog2.png', 1, 2),
    (3, 'Chọn tai nghe cho người mới', 'Vài gợi ý khi chọn tai nghe.', '<p>Nên thử tai nghe trước khi mua.</p>', 1, '2026-09-10 08:00:00', 'blog3.png', 2, 1);
INSERT INTO SLIDESHOW (ID, TieuDe, MoTa, ThuTu, TrangThai, HinhAnh, Link) VALUES
    (1, 'Tuần lễ điện thoại', 'Giảm giá điện thoại thông minh', 1, 1, 'slide1.png', '127.0.0.1:8080/SanPham.aspx?IDLoaiSP=4'),
    (2, 'Laptop cho mọi nhà', 'Laptop văn phòng giá tốt', 2, 1, 'slide2.png', '127.0.0.1:8080/SanPham.aspx?IDLoaiSP=6');
