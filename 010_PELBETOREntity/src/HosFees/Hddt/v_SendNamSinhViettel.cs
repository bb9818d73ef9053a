/*
 * Co is 0, Khong 1, CoLoaiKH_Khac1 2, VSend1250 3 and VSend1250_1 4. Yes aliases Co.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_SendNamSinhViettel
    {
        Co,

        Khong,

        CoLoaiKH_Khac1,
        VSend1250 = 3,
        VSend1250_1 = 4,
        Yes = Co,
    }
}
