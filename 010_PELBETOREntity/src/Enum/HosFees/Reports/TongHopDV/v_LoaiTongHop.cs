/*
 * Serialized by name. TongHopDV and ChiTietDV take 0 and 1 implicitly. The rest are numbered 2 to
 * 10 with no gaps or aliases.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiTongHop
    {
        TongHopDV,

        ChiTietDV,
        TenLoai = 2,
        MaCLS = 3,
        CLS = 4,
        CphiDV = 5,
        Dv = 6,
        DV_LOAI = 7,
        DV_LOAI_KHO = 8,
        Ngang = 9,
        ClCdTenKho = 10,
    }
}
