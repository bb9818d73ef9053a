/*
 * KHOCHAN, KHOLE and TUTRUC take 0 to 2. ngoaitru, noitru and chuakb follow at 3 to 5.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiKhoCP
    {
        KHOCHAN,
        KHOLE,
        TUTRUC,
        ngoaitru = 3,
        noitru = 4,
        chuakb = 5,
    }
}
