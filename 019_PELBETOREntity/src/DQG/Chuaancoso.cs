using System;
using PELBETOR.Common;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Kiểu kết nối :ALL - Gửi tất cả || NEW - Gửi mới / UPDATE - Cập nhật ||DELETE - Xóa
    /// </summary>
    public enum v_Send
    {
        CreateAndUpdate,
        Delete
    }

    /// <summary>
    /// Kiểu áp dụng dữ liệu đầu vào
    /// </summary>
    [Serializable]
    public enum v_ConditionDataInput
    {
        /// <summary>
        /// Được chọn - Trả về True trong Hàm Check_DataInput
        /// </summary>
        ThoaDieuKien,

        /// <summary>
        /// Không được chọn - Trả về False trong Hàm Check_DataInput
        /// </summary>
        KhongThoaDieuKien,
        /// <summary>
        /// These aliases share 0 and 1, so one value can print as either name. Compare values, not
        /// names.
        /// </summary>
        KhongTonTai = ThoaDieuKien,
        TonTai = KhongThoaDieuKien,
    }
    /// <summary>
    /// Số hóa đơn Dược Quốc Gia
    /// </summary>
    public enum v_SohdDQG
    {
        /// <summary>
        /// Số hóa đơn là đơn thuốc
        /// </summary>
        Donthuoc,
        /// <summary>
        /// Số hóa đơn là hóa đơn GPP
        /// </summary>
        HoadonGPP,
        /// <summary>
        /// Hsb = 2 follows HoadonGPP = 1. Gpp is only another name for 1.
        /// </summary>
        Hsb = 2,
        Gpp = HoadonGPP,
    }
}
