using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Cau hinh option Mẫu bảng kê C79a-HD
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]

    public enum V_C79HD_CHENHLECH_CLS
    {
        /// <summary>
        /// 1. Cột 15. Phần BHYT thanh toán
        /// </summary>
        Use_CLS_Cot15_BNTT,

        /// <summary>
        /// 1. Cột 18. Ngoài phạm vi BHYT
        /// </summary>
        Use_CLS_Cot18_NGOAI_PHAM_VI
    }
}
