namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// CoLoaiKH_Khac1 is 2. Per its summary, this member sends a different field rather than the
    /// age.
    /// </summary>
    public enum V_VAT_SendTuoiBn
    {
        /// <summary>
        /// Không gửi tuổi bệnh nhân qua hddt
        /// </summary>
        Khong,

        /// <summary>
        /// Có gửi tuổi bệnh nhân qua hddt
        /// </summary>
        Co,

        /// <summary>
        /// Đối với loại KH khác 1 gửi CMND bệnh nhân
        /// </summary>
        CoLoaiKH_Khac1,
        SendTuoiBnLoaiTreEm = 3,
        SendTuoiBnLoaiNguoiLon = 4,
    }
}
