namespace PELBETOR.Entity.Smscenter
{
    /// <summary>
    /// 2024/12/02
    /// Thiết lập cấu hình kết nối Api
    /// </summary>
    public class OptionApi
    {
        /// <summary>
        /// 2024/12/02
        /// Kiểu kết nối Api
        /// </summary>
        public KindApi KindApi { get; set; } = KindApi.Viettel;
        /// <summary>
        /// 2024/12/02
        /// Cờ đánh dấu sử dụng hay không
        /// </summary>
        public bool? Sudung { get; set; } = true;
        /// <summary>
        /// Both operator setting objects are created up front so callers can set fields without
        /// null checks, whichever KindApi is chosen.
        /// </summary>
        public OptionApi()
        {
            this.OpViettel = new OpViettel();
            this.OpVina = new OpVina();
            Sudung = true;
        }
        /// <summary>
        /// 2024/12/02
        /// Thông số kết nối Get Api Viettel
        /// </summary>
        public OpViettel OpViettel { get; set; }
        /// <summary>
        /// 2024/12/02
        /// Thông số kết nối Get Api Vina
        /// </summary>
        public OpVina OpVina { get; set; }
    }
    /// <summary>
    /// 2024/12/02
    /// Thông số kết nối Get Api Viettel
    /// </summary>
    public class OpViettel
    {
        /// <summary>
        /// 2024/12/02
        /// Username tài khoản
        /// </summary>
        public string User { get; set; } = "";
        /// <summary>
        /// 2024/12/02
        /// Mật khẩu thực thi
        /// </summary>
        public string Pass { get; set; } = "";
        /// <summary>
        /// 2024/12/02
        /// Đại lý gửi tin nhắn
        /// </summary>
        public string CPCode { get; set; } = "";
        /// <summary>
        /// 2024/12/02
        /// Brand Name
        /// </summary>
        public string ServiceID { get; set; } = "";
        public OpViettel()
        {
        }
        /// <summary>
        /// Fills the Viettel settings with the test account values; every field is overwritten.
        /// </summary>
        public void ConfigTest()
        {
            this.User = "<test-sms-user>";
            this.Pass = "<test-sms-password>";
            this.CPCode = "<test-cp-code>";
            this.ServiceID = "<test-service-id>";
        }
        /// <summary>
        /// Fills the Viettel settings with the production account values, overwriting whatever was
        /// set before.
        /// </summary>
        public void ConfigBVDravaDor()
        {
            this.User = "<sms-user>";
            this.Pass = "<sms-password>";
            this.CPCode = "<cp-code>";
            this.ServiceID = "<service-id>";
        }
    }
    /// <summary>
    /// 2024/12/02
    /// Thông số kết nối Get Api Vina
    /// </summary>
    public class OpVina
    {
        /// <summary>
        /// All Vina settings start as empty strings rather than null, so a freshly deserialized or
        /// constructed object can be read field by field without null checks.
        /// </summary>
        public string APIPASS { get; set; } = "";
        public string CONTRACTID { get; set; } = "";
        public string CONTRACTTYPEID { get; set; } = "";
        public string LABELID { get; set; } = "";
        public string TEMPLATEID { get; set; } = "";
        public string APIUSER { get; set; } = "";
        public string USERNAME { get; set; } = "";
        public string DATACODING { get; set; } = "";
        public string AGENTID { get; set; } = "";
        public string APIURL { get; set; } = "";
        public OpVina() { }
    }
}
