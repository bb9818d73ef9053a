namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Khong is 0. Per its summary, the result then depends on a further setting.
    /// </summary>
    public enum V_TuDongLayCCCD
    {
        /// <summary>
        /// Hệ thống sẽ xử lý tuỳ theo cấu hình kế tiếp
        /// </summary>
        Khong,

        /// <summary>
        /// Hệ thống sẽ tự động lấy cccd của bệnh nhân 
        /// Bổ xung tại các hoá đơn lắm sàng
        /// </summary>
        Co
    }
}
