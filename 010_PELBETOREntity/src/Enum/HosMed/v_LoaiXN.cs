/*
 * Stock movement types, serialized to JSON by name. The N_ and X_ members take implicit values 0
 * to 24. A second set of longer names aliases them, and members numbered 25 to 49 add more types.
 * PELBETOR.Entity.HosMed.Enum and PELBETOR.Entity.rr_sale.Common each also declare a v_LoaiXN with
 * different numbering, so a file that imports two of these namespaces needs a qualified name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiXN
    {
        /// <summary>
        /// The N_ group holds values 0 to 9 in declaration order. Inserting a member here shifts
        /// every later implicit value and every alias that points at one.
        /// </summary>
        N_HoaDon,
        N_KhoaPhongTra,
        N_TramXaTra,
        N_KhoLeDieuVe,
        N_TuTruDieuVe,
        N_KhoaCLSDieuVe,
        N_NoiBo,
        N_BenhNhanTraKho,
        N_BenhNhanTraTuTruc,
        N_BenhNhanTraToaMo,
        /// <summary>
        /// The X_ group starts at 10 with X_KhoLe and runs to X_NoiBo at 20.
        /// </summary>
        X_KhoLe,
        X_TuTruc,
        X_KhoaPhong,
        X_TramXa,
        X_TraNhaCungCap,
        X_HuHong,
        X_Khac,
        X_BanLe,
        X_BenhNhanNoiTru,
        X_BenhNhanNgoaiTru,
        X_NoiBo,
        /// <summary>
        /// Values 21 to 24 mix N_ and X_ names: N_HoaDonKhoLe is 21, X_KhoLeVeKhoChan 22,
        /// N_HoaDonTuTru 23 and X_TuTrucVeKho 24.
        /// </summary>
        N_HoaDonKhoLe,
        X_KhoLeVeKhoChan,
        N_HoaDonTuTru, 
        X_TuTrucVeKho,
        /// <summary>
        /// From here on, aliases add names but no values. For example, NhapDuocPham equals
        /// N_HoaDonKhoLe, which is 21.
        /// </summary>
        NhapTuNhaCungCap = N_HoaDon,
        NhapTraKhoaPhong = N_KhoaPhongTra,
        NhapTraTramXa = N_TramXaTra,
        NhapTuKhoLe = N_KhoLeDieuVe,
        NhapTuTruc = N_TuTruDieuVe,
        NhapLamSang = N_KhoaCLSDieuVe,
        NhapNoiBo = N_NoiBo,
        NhapTraLaiTuBenhNhan = N_BenhNhanTraKho,
        NhapDuocPhamNgoaiTruTraLai = N_BenhNhanTraTuTruc,
        NhapDuocPhamNoiTruTraLai = N_BenhNhanTraToaMo,
        NhapDuocPham = N_HoaDonKhoLe,
        NhapDuocPhamNoiTru = N_HoaDonTuTru,
        XuatChoKhoaPhong = X_KhoLe,
        XuatChoTuTruc = X_TuTruc,
        XuatBuBuBangToaMo = X_KhoaPhong,
        XuatChoTramXa = X_TramXa,
        XuatTraNhaCungCap = X_TraNhaCungCap,
        XuatThanhLy = X_HuHong,
        XuatKhac = X_Khac,
        XuatTuTruc = X_BanLe,
        XuatNoiBo = X_NoiBo,
        XuatDuocPhamNoiTru = X_BenhNhanNoiTru,
        XuatDuocPhamNgoaiTru = X_BenhNhanNgoaiTru,
        XuatDuocPhamNoiTruVeTuTruc = X_KhoLeVeKhoChan,
        TraDuocPhamTuToaMo = X_TuTrucVeKho,
        /// <summary>
        /// Explicit numbering resumes at 25, right after the last implicit value 24, so no member
        /// here collides with an earlier one.
        /// </summary>
        Nhap_Ngoai_Dieu_Tri = 25,
        Nhap_khoa_phong = 26,
        Nhap_xuat_tro = 27,
        Nhap_Kho_ngoai_bh = 28,
        Nhap_tra_tu_truc = 29,
        Nhap_luu_so = 30,
        Xuat_Ngoai_Dieu_Tri = 31,
        Nhap_kiem_ke = 32,
        Xuat_tra_tu_truc = 33,
        Xuat_tra_ncc = 34,
        Xuat_ql = 35,
        Xuat_tra_noi_tru = 36,
        Xuat_khoa_phong = 37,
        Xuat_xuat_tro = 38,
        Xuat_thu_hoi = 39,
        Xuat_huy = 40,
        Xuat_kho_ngoai = 41,
        Xuat_bu_le = 42,
        Xuat_benh_vien_ngoai = 43,
        Xuat_benh_vien_noi = 44,
        Nhap_xnt_nlnb = 45,
        Xuat_xnt_ql_ql = 46,
        Nhap_xnt_kl_kl = 47,
        Xuat_xnt_tt_tt = 48,
        Nhap_xnt_tt_tt = 49,
    }
}
