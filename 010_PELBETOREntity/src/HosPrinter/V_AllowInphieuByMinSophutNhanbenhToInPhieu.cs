namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// Co is 0 and the default. CoVaTangThoigianInphieu, value 3, adds a timeout check that the
    /// other members lack.
    /// </summary>
    public enum V_AllowInphieuByMinSophutNhanbenhToInPhieu
    {
        /// <summary>
        /// Cho phép in phiếu lâm sàng có số phút nhập bệnh được cấu hình tại hàng 13 của hạn mức họ tên, nhập bệnh
        /// </summary>
        Co,

        /// <summary>
        /// Không cho phép in phiếu lâm sàng có số phút nhập bệnh được cấu hình tại hàng 13 của hạn mức họ tên, nhập bệnh
        /// </summary>
        Khong,

        /// <summary>
        /// Cho phép in phiếu lâm sàng có số phút nhập bệnh được cấu hình tại hàng 13 của hạn mức họ tên, nhập bệnh, nhưng có cảnh báo
        /// </summary>
        CoVaCanhBao,

        /// <summary>
        /// Cho phép in phiếu lâm sàng có số phút nhập bệnh được cấu hình tại hàng 13 của hạn mức họ tên, nhập bệnh trường hợp này thời gian in phiếu = ngày giờ hiện tại, nếu lớn hơn timeout thì không cho in
        /// </summary>
        CoVaTangThoigianInphieu
    }
}
