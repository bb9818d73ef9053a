using System;

namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>
    /// Report period. Thang is a month, the Qui members are single quarters, SauThang members are
    /// halves, ChinThang nine months and Nam the whole year.
    /// </summary>
    [Serializable]
    public enum v_LoaiBC
    {
        Thang,
        ThangTheoGio,
        /// <summary>
        /// Quý I
        /// </summary>
        QuiI,
        /// <summary>
        /// Quý II
        /// </summary>
        QuiII,
        /// <summary>
        /// Quý III
        /// </summary>
        QuiIII,
        /// <summary>
        /// Quý 4
        /// </summary>
        QuiIV,
        /// <summary>
        /// Sáu tháng đầu năm
        /// </summary>
        SauThangDau,
        /// <summary>
        /// Sáu tháng cuối năm
        /// </summary>
        SauThangCuoi,
        /// <summary>
        /// Chín tháng
        /// </summary>
        ChinThang,
        /// <summary>
        /// Năm đó 
        /// </summary>
        Nam,
        /// <summary>
        /// KhoangThoiGian is a free date range; the TheoGio members also take time of day.
        /// </summary>
        KhoangThoiGian,
        KhoangThoiGianTheoGio
    }
}
