namespace PELBETOR.Entity.WiseEyeOn39
{
    /// <summary>
    /// ChamcongSang is 0 and the default.
    /// </summary>
    public enum v_LoaiChamcong
    {
        /// <summary>
        /// Chấm công sáng
        /// </summary>
        ChamcongSang,

        /// <summary>
        /// Chấm công chiều
        /// </summary>
        ChamcongChieu,

        /// <summary>
        /// Chấm công trực
        /// </summary>
        ChamcongTruc,
        NGAY_THUONG = 3,
        NGAY_THUONG_BU = 4,
    }
}
