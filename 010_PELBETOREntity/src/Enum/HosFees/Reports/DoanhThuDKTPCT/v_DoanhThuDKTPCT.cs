/*
 * Report modes with implicit values 0 to 4, serialized to JSON by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.DoanhThuDKTPCT
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_DoanhThuDKTPCT
    {
        THEOCHIDINH,

        THEORAVIEN,

        THEOVIENPHI,

        PhanTichCPhi_DTBV,

        TheoBN
    }
}
