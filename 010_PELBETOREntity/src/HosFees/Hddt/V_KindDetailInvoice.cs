using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// NoUse is 0 and the default. [Serializable] binary data stores the position of each member.
    /// </summary>
    [Serializable]
    public enum V_KindDetailInvoice
    {
        /// <summary>
        /// Không xử dụng
        /// </summary>
        NoUse,

        /// <summary>
        /// Có theo chi tiết cls thuốc
        /// </summary>
        CoByChitietClsThuoc,

        /// <summary>
        /// Có theo nhóm kho
        /// </summary>
        CoByGrouptheoKho
    }
}
