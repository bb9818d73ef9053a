namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// SuDungChungBenhVien is 0 and the default.
    /// </summary>
    public enum V_PortalNhaThuoc
    {
        /// <summary>
        /// Sử dụng chung với bệnh viện
        /// </summary>
        SuDungChungBenhVien,

        /// <summary>
        /// Sử dụng riêng với portal khác
        /// </summary>
        SuDungRiengPortalKhac,
        NhaThuoc = SuDungRiengPortalKhac,
        TachRieng = SuDungRiengPortalKhac,
        PortalNhaThuoc = SuDungRiengPortalKhac,
    }
}
