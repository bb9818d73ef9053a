using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Cau hinh option excel3360
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]

    public enum V_EXCEL_3360_NGAYVAO
    {
        /// <summary>
        /// bang 1 - cot D.NGAY_VAO
        /// </summary>
        Use_Bang1_NGAY_VAO,

        /// <summary>
        /// bang 1 - cot D.NGAY_VAO_NOI_TRU
        /// </summary>
        Use_Bang1_NGAY_VAO_NOI_TRU
    }
}
