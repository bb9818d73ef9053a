namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Chophep is 0, so by default deletion is allowed.
    /// </summary>
    public enum V_XoaHD_KhacTaiKhoan
    {
        /// <summary>
        /// Cho phép user xoá hoá đơn của 1 user khác
        /// </summary>
        Chophep,

        /// <summary>
        /// Cho phép user xoá hoá đơn của 1 user khác và có cảnh thông báo
        /// </summary>
        Canhbao,

        /// <summary>
        /// Không cho phép user xoá hoá đơn của 1 user khác
        /// </summary>
        KhongChophep
    }
}
