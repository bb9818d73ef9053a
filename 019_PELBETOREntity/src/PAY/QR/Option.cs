namespace PELBETOR.Entity.PAY.QR
{
    /// <summary>
    /// Cấu hình quét QR
    /// </summary>
    public class Option
    {
        /// <summary>
        /// Kết nối bank 
        /// </summary>
        public bool Sudung { get; set; } = false;
        /// <summary>
        /// Ngân hàng
        /// </summary>
        public BankConnect BankConnect { get; set; } = new BankConnect();

        /// <summary>
        /// Cấu hình cho nhà thuốc
        /// </summary>
        public BankConnect BankConnectNhaThuoc { get; set; } = new BankConnect();

        /// <summary>
        /// Gọi API của bên trung gian
        /// </summary>
        public string APIUrl { get; set; } = "";
        /// <summary>
        /// Khởi tạo
        /// </summary>
        public Option()
        {
            // Reassigns the same defaults as the initializers, so both bank settings are never
            // null after construction.
            BankConnect = new BankConnect();
            BankConnectNhaThuoc = new BankConnect();
            Sudung = false;
        }
    }
}
