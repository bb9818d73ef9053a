/*
 * Co is 0 and Khong is 1. DichVuAndThuTuDoVaNo is set to 2. JSON uses the names.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.TongHopDV
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_CoTDvTN
    {
        Co,
        Khong,
        DichVuAndThuTuDoVaNo = 2,
    }
}
