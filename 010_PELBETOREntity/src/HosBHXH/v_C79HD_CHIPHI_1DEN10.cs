using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Cau hinh option Mẫu bảng kê C79a-HD
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]

    public enum V_C79HD_CHIPHI_1DEN10
    {
        /// <summary>
        /// 1. Cột 10. Tổng chi phí đợt này (tổng 6-9)
        /// </summary>
        Use_TONGCHI_BH,

        /// <summary>
        /// 1. Cột 10. Tổng chi phí đợt này (tổng 11-19)
        /// </summary>
        Use_TONGCHI_BV
    }
}
