using Newtonsoft.Json;

namespace PELBETOR.Entity.BADT
{
    /// <summary>
    /// Cấu hình chức năng đối với bệnh án điện tử (coderun badt, JSON); the JSON read is kept as is.
    /// </summary>
    public class Option
    {
        [JsonIgnore]
        public string RawJson { get; set; }
    }
}
