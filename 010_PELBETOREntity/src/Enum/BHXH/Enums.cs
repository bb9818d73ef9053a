namespace PELBETOR.Entity.Enum.BHXH
{
    /// <summary>
    /// Bệnh nhân lấy vào bảng kê.
    /// </summary>
    public enum v_LoadBenhNhan
    {
        GUI_GIAMDINH,
        TATCA_CHIPHI,
        GUI_SELNERIX
    }

    /// <summary>
    /// Quyết định BHYT theo đó dữ liệu XML được lập.
    /// </summary>
    public enum v_QuyetDinh
    {
        QD917,
        QD4210
    }

    /// <summary>
    /// Loại hồ sơ khám chữa bệnh.
    /// </summary>
    public enum v_LoaiHoSoKCB
    {
    }

    /// <summary>
    /// Loại phiếu ký số.
    /// </summary>
    public enum LoaiPhieuKySoEnum
    {
    }
}
