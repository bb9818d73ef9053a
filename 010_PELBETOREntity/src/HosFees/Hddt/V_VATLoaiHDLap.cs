namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Sale is 0 and the default.
    /// </summary>
    public enum V_VATLoaiHDLap
    {
        /// <summary>
        /// Bán hàng
        /// </summary>
        Sale,

        /// <summary>
        /// Hoá đơn giá trị gia tăng
        /// </summary>
        GTGT,
        Anini = 2,
    }
}
