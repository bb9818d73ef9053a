/*
 * Vote input kinds, CheckBox or Radio, serialized to JSON by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosQuality
{
    [Newtonsoft.Json.JsonConverter(typeof(StringEnumConverter))]
    public enum V_TypeVote
    {
        CheckBox,
        Radio
    }
}
