namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// Following the summary, with a BV price of 200 and a BHYT price of 150, the 10% part becomes
    /// 15 and the 90% part becomes 180 − 15 = 165.
    /// </summary>
    public enum XML03_DON_GIA_BV_IS_DON_GIA_BH
    {
        /// <summary>
        /// Trường hợp đơn giá BV khác don giá bh thì hệ thống sẽ
        /// + 10% giá BV == 10% giá BHYT
        /// + 90% giá BV == 90% giá BV - 10% giá BHYT
        /// Nhỗ để đảm bảo bảng kê bệnh viện và bảng kê bhxh sẽ "khớp" với nhau.
        /// </summary>
        Use,

        /// <summary>
        /// NotUse is 1. The unset default is Use.
        /// </summary>
        NotUse
    }
}
