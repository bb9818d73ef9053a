namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// There is no converter on this enum, so it is stored as a number, with Use as 0 and the
    /// default.
    /// </summary>
    public enum V_CheckThongTuyenByDmnhanvien
    {
        /// <summary>
        /// Check theo dm nhan vien
        /// </summary>
        Use,

        /// <summary>
        /// Không check theo dm nhan vien
        /// </summary>
        NotUse
    }
}
