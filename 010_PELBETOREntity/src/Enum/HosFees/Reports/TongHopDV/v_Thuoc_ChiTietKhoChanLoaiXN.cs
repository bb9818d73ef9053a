/*
 * Co is 0 and Khong is 1. NO is an alias of Khong, and JSON uses the names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_Thuoc_ChiTietKhoChanLoaiXN
    {
        Co,
        Khong,
        NO = Khong,
    }
}
