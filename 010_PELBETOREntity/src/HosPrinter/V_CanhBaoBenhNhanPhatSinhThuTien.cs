namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// LuonCanhBao is 0, so by default a warning is always shown.
    /// </summary>
    public enum V_CanhBaoBenhNhanPhatSinhThuTien
    {
        /// <summary>
        /// Luôn luôn cảnh báo
        /// </summary>
        LuonCanhBao,

        /// <summary>
        /// Cảnh báo khi chưa thu tiền
        /// </summary>
        CanhBaoKhiChuaThu,

        /// <summary>
        /// Không cảnh bảo
        /// </summary>
        KhongCanhBao
    }
}
