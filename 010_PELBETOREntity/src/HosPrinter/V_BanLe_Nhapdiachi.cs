namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Batbuoc is 0, so by default the field is required.
    /// </summary>
    public enum V_BanLe_Nhapdiachi
    {
        /// <summary>
        /// Bắt buộc
        /// </summary>
        Batbuoc,

        /// <summary>
        /// Cảnh báo
        /// </summary>
        Canhbao,

        /// <summary>
        /// Không
        /// </summary>
        Khong
    }
}
