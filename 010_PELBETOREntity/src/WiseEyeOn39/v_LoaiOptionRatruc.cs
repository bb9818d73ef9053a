namespace PELBETOR.Entity.WiseEyeOn39
{
    /// <summary>
    /// The values follow the sign of a day offset: −1 for before, 0 for the same day, 1 for after.
    /// Comparing a date difference's sign to the cast value relies on exactly these numbers.
    /// </summary>
    public enum v_LoaiOptionRatruc
    {
        /// <summary>
        /// Trước ngày
        /// </summary>
        TruocNgay=-1,

        /// <summary>
        /// Trong ngày
        /// </summary>
        CungNgay=0,

        /// <summary>
        /// Sau ngày
        /// </summary>
        SauNgay=1
    }
}
