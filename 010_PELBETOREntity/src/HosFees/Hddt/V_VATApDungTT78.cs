namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Khong is 0 and the default.
    /// </summary>
    public enum V_VATApDungTT78
    {
        /// <summary>
        /// Không áp dụng thông tư 78
        /// </summary>
        Khong,

        /// <summary>
        /// Sử dụng áp dụng thông tư 78
        /// </summary>
        Co,
        Apdung = Co,
    }
}
