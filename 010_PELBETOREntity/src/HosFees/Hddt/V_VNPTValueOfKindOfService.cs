using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using PELBETOR.Entity.Enum;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Rong is 0 and the default. The summaries of members 1 and 3, and of 2 and 4, read alike, but
    /// the _LoaiKH_Khac1 suffix makes them distinct values.
    /// </summary>
    public enum V_VNPTValueOfKindOfService
    {
        /// <summary>
        /// Để giá trị rỗng
        /// </summary>
        Rong,

        /// <summary>
        /// Chuỗi Tuổi
        /// </summary>
        ChuoiTuoi,

        /// <summary>
        /// Chuỗi năm sinh
        /// </summary>
        ChuoiNamsinh,

        /// <summary>
        /// Chuỗi Tuổi
        /// </summary>
        ChuoiTuoi_LoaiKH_Khac1,

        /// <summary>
        /// Chuỗi năm sinh
        /// </summary>
        ChuoiNamsinh_LoaiKH_Khac1,
        blank = Rong,
        tuoiBenhNhanNumber = ChuoiTuoi,
        namSinhBenhNhan = ChuoiNamsinh,
        tuoiBenhNhanAnTheo_loaikh_neu_le = ChuoiTuoi_LoaiKH_Khac1,
        AnTheo_loaikh_neu_le = 5,
    }
}
