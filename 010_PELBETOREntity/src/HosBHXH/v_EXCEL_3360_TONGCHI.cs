using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Cau hinh option excel3360
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]

    public enum V_EXCEL_3360_TONGCHI
    {
        /// <summary>
        /// bang 1 - Tổng chi phí đợt này = cot H.TONGCHI_BH
        /// </summary>
        Use_Bang1_TONGCHI_BH,

        /// <summary>
        /// bang 1 - Tổng chi phí đợt này = cot H.TONGCHI_1
        /// </summary>
        Use_Bang1_TONGCHI_BV
    }
}
