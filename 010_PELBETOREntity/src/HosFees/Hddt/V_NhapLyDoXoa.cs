namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Khong is 0 and the default.
    /// </summary>
    public enum V_NhapLyDoXoa
    {
        /// <summary>
        /// Không cấu hình Entry tuỳ chỉnh lý do xoá
        /// </summary>
        Khong,

        /// <summary>
        /// Sử dụng entry tuỳ chỉnh lý do xoá tạo hoá đơn bằng nhau giữa 2 server
        /// </summary>
        Co
    }
}
