/*
 * UnixTime is 0 and CSharpTime is 1, aliased by ByDateEpoch and ByDateSYS. _VT is 2 and _VN is 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_TimeFormatViettel
    {
        UnixTime,

        CSharpTime,
        _VT = 2,
        _VN = 3,
        ByDateEpoch = UnixTime,
        ByDateSYS = CSharpTime,
    }
}
