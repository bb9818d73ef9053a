namespace PELBETOR.PAY.EvsaVio.QRCode.Entities
{
    /// <summary>
    /// Các trường của mã QR theo EMVCo (merchant-presented); QrPack ghi chúng thành chuỗi tag-độ dài-giá trị.
    /// </summary>
    public class QRBean
    {
        /// <summary>
        /// Each value is written verbatim after a two-digit length, so each must stay within 99
        /// characters. Null and empty are both left out.
        /// </summary>
        public string payLoad { get; set; }
        public string pointOIMethod { get; set; }
        /// <summary>
        /// merchantCode goes into tag 26 sub-field 01 and masterMerchant into sub-field 00.
        /// </summary>
        public string merchantCode { get; set; }
        public string masterMerchant { get; set; }
        public string merchantCC { get; set; }
        public string ccy { get; set; }
        /// <summary>
        /// The amount is written as given, so it must already be formatted text.
        /// </summary>
        public string amount { get; set; }
        public string tipAndFee { get; set; }
        public string fixedFee { get; set; }
        public string percentFee { get; set; }
        public string countryCode { get; set; }
        public string merchantName { get; set; }
        public string merchantCity { get; set; }
        public string pinCode { get; set; }
        public QRAddtionalBean addtionalBean { get; set; }
        public string term { get; set; }
    }

    /// <summary>
    /// Dữ liệu bổ sung, tag 62 của EMVCo.
    /// </summary>
    public class QRAddtionalBean
    {
        /// <summary>
        /// Written into tag 62 as sub-fields 01 to 08.
        /// </summary>
        public string billNumber { get; set; }
        public string mobile { get; set; }
        public string storeID { get; set; }
        public string loyaltyNumber { get; set; }
        public string referenceID { get; set; }
        public string customerID { get; set; }
        public string purpose { get; set; }
        public string expDate { get; set; }
        public string terminalID { get; set; }
        /// <summary>
        /// Only the presence of the consumer fields is sent, never their values.
        /// </summary>
        public string consumerMobile { get; set; }
        public string consumerAddress { get; set; }
        public string consumerEmail { get; set; }
    }
}
