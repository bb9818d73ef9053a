/*
 * Report configuration keys with implicit values 0 to 10. StringEnumConverter writes them to JSON
 * by member name. The last three names are aliases of earlier members.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosFees.Reports.DoanhThuDKTPCT
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum numCauHinhCLS
    {
        BKCDHAV2,
        BKNSHTV2,
        BKDinhDuongV2,
        BKXetNghiemV2,


        CPHI_CLS_HOAN_LAI,
        
        CPHI_CLS_THUC_HIEN_TAI_KHOA_CLS,

        CPHI_CLS_THUC_HIEN_TAI_KHOA_CHI_DINH,

        CPHI_CLS_THUC_HIEN_TAI_KHOA_21_NOI_TIEU_HOA,

        CPHI_CLS_THUC_HIEN_TAI_KHOA_12_TMH_RMH,

        CPHI_CLS_THUC_HIEN_TAI_KHOA_46_RMH,

        CPHI_CLS_THUC_HIEN_TAI_KHOA_47_TMH,
        /// <summary>
        /// These aliases add names but no values. An aliased value may be written out under either
        /// of its names.
        /// </summary>
        enCanLamSang_ThucHienTaiKhoa_NoiTieuHoa = CPHI_CLS_THUC_HIEN_TAI_KHOA_21_NOI_TIEU_HOA,
        enCanLamSang_ThucHienTaiKhoa_TaiMuiHong = CPHI_CLS_THUC_HIEN_TAI_KHOA_47_TMH,
        _08_Khoa_Chi_Dinh = CPHI_CLS_THUC_HIEN_TAI_KHOA_CHI_DINH,
    }
}
