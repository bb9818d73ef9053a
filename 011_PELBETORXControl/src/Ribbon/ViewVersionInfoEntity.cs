namespace PELBETOR.XControl.Ribbon
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using Roo.Exe;

    using Roo.Exe.InGdrive;

    /// <summary>
    /// Thông tin hiển thị trên ViewVersionControl
    /// </summary>
    public class ViewVersionInfoEntity : VersionInfo
    {
        /// <summary>
        /// Loại ứng dụng
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public V_KindExe KindExe { get; set; }
        /// <summary>
        /// User
        /// </summary>
        public string User { get; set; }
    }
}
