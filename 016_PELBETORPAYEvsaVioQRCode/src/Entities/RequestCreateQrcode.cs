namespace PELBETOR.PAY.EvsaVio.QRCode.Entities
{
    /// <summary>
    /// Yêu cầu tạo mã QR thanh toán của một hóa đơn (điểm bán, số tiền, số hóa đơn).
    /// </summary>
    public class RequestCreateQrcode
    {
        /// <summary>
        /// Every field is text, the amount included, so formatting is up to the caller.
        /// </summary>
        public string masterMerCode { get; set; }
        public string merchantCode { get; set; }
        public string merchantType { get; set; }
        public string merchantName { get; set; }
        public string terminalId { get; set; }
        public string ccy { get; set; }
        public string desc { get; set; }
        public string txnId { get; set; }
        public string amount { get; set; }
        public string payType { get; set; }
        public string countryCode { get; set; }
        public string merchantCity { get; set; }
        public string terminalName { get; set; }
        public string merchantCC { get; set; }
        public string productId { get; set; }
        public string billNumber { get; set; }
        public string mobile { get; set; }
        public string expDate { get; set; }
        public string tipAndFee { get; set; }
        public string fixedFee { get; set; }
        public string percentageFee { get; set; }
        public string pinCode { get; set; }
        public string termBill { get; set; }
        public string imageName { get; set; }
        public string productName { get; set; }
        public string creator { get; set; }
        public string sphere { get; set; }
    }

    /// <summary>
    /// Carries an already filled QRBean together with the sender's details.
    /// </summary>
    public class ReqToSystem
    {
        public string apiID { get; set; }
        public string urlFolder { get; set; }
        public string tokenKey { get; set; }
        /// <summary>
        /// Packed by QrPack; its empty fields do not appear in the QR.
        /// </summary>
        public QRBean qrBean { get; set; }
        public string payType { get; set; }
        public string imageName { get; set; }
        public string productName { get; set; }
        public string creator { get; set; }
        public bool ismobileApp { get; set; }
        public string sphere { get; set; }
    }

    public static class QRCode
    {
        public const string PAY_TYPE_01 = "01";
    }

    public static class ServiceConfig
    {
        /// <summary>EMVCo: 00 payload format indicator, 01 point of initiation (11 tĩnh, 12 động), 53 ISO 4217 VND.</summary>
        public const string PAYLOAD_FORMAT_INDICATOR = "01";
        /// <summary>
        /// 11 marks a reusable code; 12 marks a code for a single payment.
        /// </summary>
        public const string POINT_OF_METHOD_TINH = "11";
        public const string POINT_OF_METHOD_DONG = "12";
        /// <summary>
        /// Tag 53 takes the numeric code, never the letters.
        /// </summary>
        public const string CCY = "704";
    }
}
