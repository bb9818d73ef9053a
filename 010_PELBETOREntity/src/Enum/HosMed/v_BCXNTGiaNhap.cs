/*
 * KhongTheHien is 0 and CoTheHien is 1. Goc is set to 2 and TrungBinh to 3. Serialized by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_BCXNTGiaNhap
    {
        KhongTheHien,

        CoTheHien,
        Goc = 2,
        TrungBinh = 3,
    }
}
