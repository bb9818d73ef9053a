namespace PELBETOR.Entity.Enum.HosFees.HDDT
{
    /// <summary>
    /// The member names contain Vietnamese diacritics. Name-based lookups such as Enum.Parse or
    /// string comparison must match those characters exactly, including their Unicode form.
    /// </summary>
    public enum V_ChinhHDDT
    {
        /// <summary>
        /// Chỉnh
        /// </summary>
        Chỉnh,

        /// <summary>
        /// Thêm mới
        /// </summary>
        ThêmMới,

        /// <summary>
        /// Xoá
        /// </summary>
        Xoá
    }
}
