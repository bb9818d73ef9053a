namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Khong is 0 and the default.
    /// </summary>
    public enum V_BANTQuanlyDoituongBNTheoKhoCP
    {
        /// <summary>
        /// Không Quản lí theo doi tuong BN cua kho cong phat
        /// </summary>
        Khong,

        /// <summary>
        /// Xử lí giống nhau, cho phép lọc loại Kho cong phat là loại doi tuong BN
        /// </summary>
        LoadDoiTuongBNTheoKhocp
    }
}
