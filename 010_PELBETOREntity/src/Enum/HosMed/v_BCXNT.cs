/*
 * Serialized by name. KHOCHAN to NONE take 0 to 4, and Thuoc, VTYT and HoaChat continue at 5 to 7.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_BCXNT
    {
        KHOCHAN,
        KHOLE,
        TUTRUC,
        TONGHOP,
        NONE,
        Thuoc = 5,
        VTYT = 6,
        HoaChat = 7,
    }
}
