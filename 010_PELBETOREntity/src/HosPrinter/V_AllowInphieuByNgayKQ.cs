namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Co is 0 and the default. CoVaCanhBao is 2.
    /// </summary>
    public enum V_AllowInphieuByNgayKQ
    {
        /// <summary>
        /// Cho phép in phiếu lâm sàng có ngày kết quả tại hàng 13 của hạn mức họ tên, nhập bệnh
        /// </summary>
        Co,

        /// <summary>
        /// Không cho phép in phiếu lâm sàng có ngày kết quả tại hàng 13 của hạn mức họ tên, nhập bệnh
        /// </summary>
        Khong,

        /// <summary>
        /// Cho phép in phiếu lâm sàng có ngày kết quả tại hàng 13 của hạn mức họ tên, nhập bệnh nhưng có hiển thị cảnh báo
        /// </summary>
        CoVaCanhBao
    }
}
