/*
 * None is 0 and TheoTaiKhoan is 1. Tat aliases None and Bat aliases TheoTaiKhoan.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_QTongHopHoaDonCuoiNgay
    {
        None,

        TheoTaiKhoan,
        Tat = None,
        Bat = TheoTaiKhoan,
    }
}
