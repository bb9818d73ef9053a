namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Unknow is last, value 2, so it is not the default. default(V_AllowMoKhoaCTDathu) is Co.
    /// </summary>
    public enum V_AllowMoKhoaCTDathu
    {
        /// <summary>
        /// Cho phép mở khoá
        /// </summary>
        Co,

        /// <summary>
        /// Không cho phép mở khoá
        /// </summary>
        Khong,

        /// <summary>
        /// Không xác định
        /// </summary>
        Unknow,
    }
}
