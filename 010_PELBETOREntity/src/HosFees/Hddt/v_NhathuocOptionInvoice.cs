using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// This is serialized by name. NoUseHoahao is the default.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_NhathuocOptionInvoice
    {
        NoUseHoahao,

        UseNoDetail,

        UseDetailByCommonVat,

        UseDetailByVatDmthuoc
    }
}
