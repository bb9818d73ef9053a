/*
 * Holds a payload with a list of invoice data entries, a pass code and two fields typed as object
 * that accept any JSON value, built from JSON text by FromJson.
 */
namespace PELBETOR.Entity.HosFees.Hddt.Misa
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    public class EOnPortal
    {
        [JsonProperty("InvoiceDataList")]
        public List<InvoiceDataList> InvoiceDataList { get; set; }

        [JsonProperty("PassCode")]
        public string PassCode { get; set; }

        [JsonProperty("CAUserId")]
        public object CaUserId { get; set; }

        [JsonProperty("AccessToken")]
        public object AccessToken { get; set; }

        public static EOnPortal FromJson(string json) => JsonConvert.DeserializeObject<EOnPortal>(json, ConverterEOnPortal.Settings);
    }
}
