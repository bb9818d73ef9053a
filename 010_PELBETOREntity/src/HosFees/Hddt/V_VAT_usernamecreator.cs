namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Taikhoan is 0 and the default.
    /// </summary>
    public enum V_VAT_usernamecreator
    {
        /// <summary>
        /// Tài khoản của HIS
        /// </summary>
        Taikhoan,

        /// <summary>
        /// Sử dụng họ tên + tài khoản của HIS
        /// </summary>
        HotenTaikhoan,
        TaiKhoanThuNgan = Taikhoan,
        NguoiNhan = 2,
    }
}
