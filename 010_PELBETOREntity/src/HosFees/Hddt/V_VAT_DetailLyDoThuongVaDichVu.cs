namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Khong is 0 and the default.
    /// </summary>
    public enum V_VAT_DetailLyDoThuongVaDichVu
    {
        /// <summary>
        /// Không sử dụng
        /// </summary>
        Khong,

        /// <summary>
        /// Có sử dụng
        /// </summary>
        Co,
        KhongChiTiet = Khong,
    }
}
