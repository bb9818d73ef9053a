/*
 * Co is 0 and Khong is 1, with Yes and NO as aliases. Serialized by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_UseCreateDetailInvoiceKhongBHYT
    {
        Co,

        Khong,
        NO = Khong,
        Yes = Co,
    }
}
