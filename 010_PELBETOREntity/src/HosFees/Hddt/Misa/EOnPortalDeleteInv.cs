/*
 * Describes an invoice deletion: the transaction and reference to remove, the reason, the date,
 * number, reason and file of the accompanying minutes, and the quyen_hddt and khct_hddt fields.
 * FromJson and the ToJson extension share one settings object, so reading and writing use the same
 * date handling.
 */
namespace PELBETOR.Entity.HosFees.Hddt.Misa
{
    using System;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    public class EOnPortalDeleteInv
    {
        [JsonProperty("TransactionID")]
        public string TransactionId { get; set; }

        /// <summary>
        /// Non-nullable, so a JSON object without RefDate leaves DateTime's default value here
        /// rather than null.
        /// </summary>
        [JsonProperty("RefDate")]
        public DateTime RefDate { get; set; }

        [JsonProperty("RefNo")]
        public string RefNo { get; set; }

        [JsonProperty("DeletedReason")]
        public string DeletedReason { get; set; }

        [JsonProperty("MinutesDate")]
        public DateTime MinutesDate { get; set; }

        [JsonProperty("MinutesNo")]
        public string MinutesNo { get; set; }

        [JsonProperty("MinutesReason")]
        public string MinutesReason { get; set; }

        [JsonProperty("MinutesFileName")]
        public string MinutesFileName { get; set; }

        [JsonProperty("MinutesFileContent")]
        public string MinutesFileContent { get; set; }

        [JsonProperty("quyen_hddt")]
        public string quyen_hddt { get; set; }

        [JsonProperty("khct_hddt")]
        public string khct_hddt { get; set; }

        public static EOnPortalDeleteInv FromJson(string json) => JsonConvert.DeserializeObject<EOnPortalDeleteInv>(json, ConverterEOnPortalDeleteInv.Settings);
    }

    public static class SerializeEOnPortalDeleteInv
    {
        public static string ToJson(this EOnPortalDeleteInv self) => JsonConvert.SerializeObject(self, ConverterEOnPortalDeleteInv.Settings);
    }

    internal static class ConverterEOnPortalDeleteInv
    {
        /// <summary>
        /// DateParseHandling.None keeps date-looking strings as plain strings in the reader so the
        /// IsoDateTimeConverter parses them, reading values without an offset as UTC;
        /// MetadataPropertyHandling.Ignore stops $-prefixed metadata properties from being handled
        /// specially.
        /// </summary>
        public static readonly JsonSerializerSettings Settings = new JsonSerializerSettings
        {
            MetadataPropertyHandling = MetadataPropertyHandling.Ignore,
            DateParseHandling = DateParseHandling.None,
            Converters =
            {
                new IsoDateTimeConverter { DateTimeStyles = System.Globalization.DateTimeStyles.AssumeUniversal }
            },
        };
    }
}
