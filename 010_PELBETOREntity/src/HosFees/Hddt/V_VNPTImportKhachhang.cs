using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Co is 0, so import is on by default.
    /// </summary>
    [Serializable]
    public enum V_VNPTImportKhachhang
    {
        /// <summary>
        /// Có sử dụng chức năng import đối tác nếu chưa tồn tại
        /// </summary>
        Co,

        /// <summary>
        /// Không sử dụng chức năng import đối tác nếu chưa tồn tại
        /// </summary>
        Khong,
        YES = Co,
    }
}
