using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    /// <summary>
    /// A same-named enum with only three members exists in PELBETOR.Entity.HosFees.Hddt. A file
    /// that imports both namespaces needs a qualified name.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiVPNhaThuoc
    {
        TatCa,

        ChiVienPhi,

        ChiNhaThuoc,

        ChiCPNoibo,

        ChiNhaThuocTienIch,
        ALL = TatCa,
        NhaThuoc = ChiNhaThuoc,
        VienPhi_TuTruc = 5,
        Khoaduoc = 6,
        BL_VayCanh = 7,
        KhongBaoGomBanThuocTaiQuay = 8,
        ChiThuTaiPhongBanThuoc = 9,
        ChiBanThuoc = 10,
    }
}
