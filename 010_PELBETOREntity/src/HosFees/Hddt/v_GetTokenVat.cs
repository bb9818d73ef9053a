/*
 * Always is 0 and GetWhenExpired is 1, then Apdung 2, nomal 3 and once 4. Written by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_GetTokenVat
    {
        Always,

        GetWhenExpired,
        Apdung = 2,
        nomal = 3,
        once = 4,
    }
}
