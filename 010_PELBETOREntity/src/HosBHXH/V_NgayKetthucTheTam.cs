namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// LayTheoNguoidungnhap is 0, so an unset setting falls back to the value the user entered.
    /// </summary>
    public enum V_NgayKetthucTheTam
    {
        /// <summary>
        /// Ngày kết thúc thẻ tạm lấy từ nguời dùng nhập
        /// </summary>
        LayTheoNguoidungnhap,

        /// <summary>
        /// Ngày kết thúc thẻ tạm lấy từ ngày ra viện
        /// </summary>
        LayTheoNgayRavien
    }
}
