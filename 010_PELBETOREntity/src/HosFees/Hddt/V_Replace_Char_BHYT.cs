namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Co is 0, so by default this option is on.
    /// </summary>
    public enum V_Replace_Char_BHYT
    {
        /// <summary>
        /// Sử dụng ghép chuổi os mã thẻ bảo hiểm y tế
        /// </summary>
        Co,

        /// <summary>
        /// Không sử dụng ghép chuổi os mã thẻ bảo hiểm y tế
        /// </summary>
        Khong,
        Replace = Co,
    }
}
