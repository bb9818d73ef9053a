namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Khong is 0, so by default this option is off.
    /// </summary>
    public enum V_VAT_UseCreateAndDownloadInv
    {
        /// <summary>
        /// Không sử dụng portal https://singleconsignment.gdt.gov.vn
        /// </summary>
        Khong,

        /// <summary>
        /// Sử dụng portal https://singleconsignment.gdt.gov.vn
        /// </summary>
        Co
    }
}
