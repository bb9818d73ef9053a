namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Co is 0 and the default.
    /// </summary>
    public enum V_CapNhatDinhSuatKhiIn01
    {
        /// <summary>
        /// Có
        /// </summary>
        Co,

        /// <summary>
        /// Không
        /// </summary>
        Khong
    }
}
