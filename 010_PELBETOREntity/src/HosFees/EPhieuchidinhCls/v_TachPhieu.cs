/*
 * TachPhieu is 0 and KhongTachPhieu is 1, serialized as names. The default is TachPhieu.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;

namespace PELBETOR.Entity.HosFees.EPhieuchidinhCls
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_TachPhieu
    {
        TachPhieu,

        KhongTachPhieu
    }
}
