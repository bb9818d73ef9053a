namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Only 0 to 3 are distinct values. Every name below reuses one of them.
    /// </summary>
    public enum v_Lienthong
    {
        Donthuoc,
        HoadonGPP,
        Phieunhap,
        Phieuxuat,
        // The lists of DSChungtuOnHis: the loaixn filter of each name and the sent table of its kind.
        // A value prints as the name the runtime's binary search meets first; this order keeps
        // it one that lowers to the table name (senddonthuoc …).
        CHECKDATA = Donthuoc,
        CHANHDAI = HoadonGPP,
        CHANH = Phieunhap,
        DonThuoc = Donthuoc,
        HoaDonGPP = HoadonGPP,
        PhieuNhap = Phieunhap,
        PhieuXuat = Phieuxuat,
        HUY = Phieuxuat,
    }
    /// <summary>
    /// Loại chứng từ gửi
    /// </summary>
    public enum V_KindSend
    {
        /// <summary>
        /// Gửi đầy đủ tất cả FIELD mã để chuẩn hóa dữ liệu ở Đầu cuối, mắc phí chút tài nguyên, tuy nhiên đảm bảo ánh xạ dữ liệu để phần mềm đầu cuối thực hiện chức năng được nhiều hơn
        /// </summary>
        Send_Chungtu_FullMaDQG,
        /// <summary>
        /// Gửi kèm 1 vài trường mã, dữ liệu gửi đi không nặng, phải làm tay thêm các Field về mã tại đầu cuối
        /// </summary>
        Send_Chungtu_ContainMaDQG,
        /// <summary>
        /// These continue at 2 and 3 after the two send kinds, so all four values stay distinct.
        /// </summary>
        LamTronMa = 2,
        KhongLamTronMa = 3,
    }
}
