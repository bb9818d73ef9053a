/*
 * Co is 0 (aliases Yes and Yes100) and Khong is 1. Default is 2, even though default(T) is Co. The
 * last member is 3.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_SendOK_UpdateThuchiAsPortal
    {
        Co,

        Khong,
        Yes100 = Co,
        Default = 2,
        UpdateFieldKHCTQuyenSOBLAndSendResult = 3,
        Yes = Co,
    }
}
