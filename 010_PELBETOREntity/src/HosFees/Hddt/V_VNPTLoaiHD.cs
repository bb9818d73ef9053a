using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Loại hoá đơn khi đẩy lên HĐĐT
    /// </summary>
    public enum V_VNPTLoaiHD
    {
        /// <summary>
        /// Loại hoá đơn bình thường
        /// </summary>
        BinhThuong,

        /// <summary>
        /// Loại hoá đơn nhập (Loại bỏ tổng tiền =0, loại bỏ đẩy lên ở ngoại trú)
        /// </summary>
        Nhap,
        _1_Phieuxuatkhohang = 2,
    }
}
