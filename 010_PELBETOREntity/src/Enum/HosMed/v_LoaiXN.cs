using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    /// <summary>
    /// The N_ and X_ prefixes are not contiguous by value. N_HoaDonKhoLe and N_HoaDonTuTru come
    /// after the X_ members, so group by name prefix and not by numeric range.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiXN
    {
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
        N_HoaDonKhoLe,
        X_KhoLeVeKhoChan,
        /// <summary>
        /// New members were added at the end, which keeps the existing values stable. Continue
        /// appending for the same reason.
        /// </summary>
        N_HoaDonTuTru, 
        X_TuTrucVeKho
    }
}
