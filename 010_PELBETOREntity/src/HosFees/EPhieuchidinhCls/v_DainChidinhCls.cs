using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;

namespace PELBETOR.Entity.HosFees.EPhieuchidinhCls
{
    /// <summary>
    /// This is serialized by name. TatCa is the last member, value 2.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_DainChidinhCls
    {
        /// <summary>
        /// Chưa in
        /// </summary>
        ChuaIn,

        /// <summary>
        /// Đã in
        /// </summary>
        DaIn,

        /// <summary>
        /// In tất cả
        /// </summary>
        TatCa
    }
}
