using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    /// <summary>
    /// This is serialized by name. The summaries describe the view each member selects, but only
    /// the names are persisted.
    /// </summary>
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_TheHien
    {
        /// <summary>
        /// Xem tổng hợp
        /// </summary>
        XemTongHop,

        /// <summary>
        /// Xem trên đích theo dạng ngang
        /// </summary>
        XemTheoDVNgang,

        /// <summary>
        /// Xem theo dạng dung
        /// </summary>
        XemTheoDVDung,
        NGANG = XemTheoDVNgang,
        DOC = XemTheoDVDung,
        TheoKho_TenDV = 3,
        TheoKho_TenDichVu = 4,
        TenDonVi = 5,
        DuyetTheoNhomDichVu = 6,
        CLS = 7,
        Kho = 8,
    }
}
