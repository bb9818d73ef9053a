/*
 * Use is 0 and NotUse is 1, written to JSON as names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum V_KYSO_XML
    {
        Use,
        NotUse
    }
}
