/*
 * BienLai is 0, HoaDon 1, TatCa 2 and BNTra 3. BL and HĐ alias the first two.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_LoaiBL
    {
        BienLai,
        HoaDon,
        TatCa,
        BL = BienLai,
        HĐ = HoaDon,
        BNTra = 3,
    }
}
