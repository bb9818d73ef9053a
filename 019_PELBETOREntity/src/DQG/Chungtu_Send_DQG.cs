namespace PELBETOR.Entity.DQG
{
    public enum v_Lienthong
    {
        Donthuoc,
        HoadonGPP,
        Phieunhap,
        Phieuxuat,
        DonThuoc = Donthuoc,
        HoaDonGPP = HoadonGPP,
        PhieuNhap = Phieunhap,
        PhieuXuat = Phieuxuat,
        CHECKDATA = 4,
        CHANHDAI = 5,
        CHANH = 6,
        HUY = 7,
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
        LamTronMa = 2,
        KhongLamTronMa = 3,
    }
}
