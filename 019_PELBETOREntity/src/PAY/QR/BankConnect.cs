namespace PELBETOR.Entity.PAY.QR
{
    /// <summary>
    /// Cấu hình message POS dùng thẻ
    /// </summary>
    public class BankConnect
    {
        public string merchantCode { get; set; } = "";
        public string merchantName { get; set; } = "";
        public string terminalId { get; set; } = "";

        /// <summary>
        /// Leaves all three fields as empty strings.
        /// </summary>
        public BankConnect()
        {
            this.merchantCode = "";
            this.merchantName = "";
            this.terminalId = "";
        }
        /// <summary>
        /// Cấu hình message POS dùng thẻ
        /// </summary>
        public BankConnect(string merchantCode = "", string merchantName = "", string terminalId = "")
        {
            // Arguments are copied as given, so a null passed in stays null.
            this.merchantCode = merchantCode;
            this.merchantName = merchantName;
            this.terminalId = terminalId;
        }
    }
}
