namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// The values start at 1, so 0 matches neither member. An unset field compares unequal to both
    /// NoUse and UseByConfigMabvdk.
    /// </summary>
    public enum V_TheTamIsCungTuyen
    {
        /// <summary>
        /// Không sử dụng chế độ theo param mabvdk
        /// </summary>
        NoUse=1,

        /// <summary>
        /// Sử dụng chế độ theo param cấu hình mabvdk
        /// </summary>
        UseByConfigMabvdk=2
    }
}
