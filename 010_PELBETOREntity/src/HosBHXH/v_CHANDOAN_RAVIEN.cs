using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// This is serialized by name, so "Use" and "NotUse" are the stored strings.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    /// <summary>
    /// 1. Chấn đoán ra viện: lấy theo cấu hình excel xml
    /// </summary>
    public enum V_CHANDOAN_RAVIEN
    {
        /// <summary>
        /// Chẩn đoán xuất viện có dạng năm+tháng 
        /// </summary>
        Use,

        /// <summary>
        /// Chẩn đoán xuất viện không có dạng năm+tháng 
        /// </summary>
        NotUse
    }
}
