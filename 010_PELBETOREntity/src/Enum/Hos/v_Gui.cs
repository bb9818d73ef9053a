namespace PELBETOR.Entity.Enum.Hos
{
    /// <summary>
    /// Loại dữ liệu gửi (check-in hoặc dữ liệu hồ sơ).
    /// </summary>
    public enum v_Gui
    {
        Checkin,
        Data
    }

    /// <summary>
    /// Đối tượng BHYT của một phiếu thu.
    /// </summary>
    public enum v_DtBHYT
    {
        DungTuyen,
        DenTuyen,
        ThongTuyen,
        CapCuuNoiKhac,
        ThuaNhanBHYT
    }
}
