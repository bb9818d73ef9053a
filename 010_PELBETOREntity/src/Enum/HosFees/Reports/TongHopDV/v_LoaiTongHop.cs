using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    /// <summary>
    /// The names TongHopDV and ChiTietDV are the JSON values. Renaming either one orphans existing
    /// settings.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiTongHop
    {
        TongHopDV,

        ChiTietDV
    }
}
