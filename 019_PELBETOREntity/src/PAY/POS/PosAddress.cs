namespace PELBETOR.Entity.PAY.POS
{
    /// <summary>
    /// Địa chỉ của máy POS
    /// </summary>
    public class PosAddress
    {
        /// <summary>
        /// Tên máy logic nếu có nhiều máy dùng kết hợp
        /// </summary>
        public string tenmayw { get; set; } = "";
        /// <summary>
        /// Địa chỉ IP của máy POS
        /// </summary>
        public string ip { get; set; }= "";
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public PosAddress()
        {
            // Both fields default to empty strings.
            tenmayw = "";
            ip = "";
        }
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public PosAddress(string tenmayw = "", string ip = "")
        {
            // Stored exactly as passed, so null stays null.
            this.tenmayw = tenmayw;
            this.ip = ip;
        }
    }
}
