using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Despite the using directives, there is no converter attribute here, so this is stored as a
    /// number, with Khong as 0.
    /// </summary>
    public enum V_VNPTChangeXMLProduct_AmoutToTotal
    {
        /// <summary>
        /// Không sử dụng
        /// </summary>
        Khong,

        /// <summary>
        /// Có cắt node amout và thêm node total vào
        /// </summary>
        Co,
        No0 = Khong,
    }
}
