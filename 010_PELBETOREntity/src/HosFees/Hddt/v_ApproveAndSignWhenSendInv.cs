/*
 * Co is 0 and Khong is 1. Apdung aliases Co and NO aliases Khong.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_ApproveAndSignWhenSendInv
    {
        Co,

        Khong,
        NO = Khong,
        Apdung = Co,
    }
}
