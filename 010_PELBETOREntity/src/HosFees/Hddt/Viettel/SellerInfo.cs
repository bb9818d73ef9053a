namespace PELBETOR.Entity.HosFees.Hddt.Viettel
{
    /// <summary>
    /// Người bán trên hóa đơn điện tử Viettel (sellerInfo).
    /// </summary>
    public class SellerInfo
    {
        public string sellerLegalName { get; set; }
        public string sellerTaxCode { get; set; }
        public string sellerAddressLine { get; set; }
        public string sellerPhoneNumber { get; set; }
        public string sellerEmail { get; set; }
        public string sellerBankName { get; set; }
        public string sellerBankAccount { get; set; }
    }
}
