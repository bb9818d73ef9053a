namespace PELBETOR.Entity.HosFees.Hddt.Misa
{
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;

    /// <summary>
    /// One invoice of the MISA portal request (EOnPortal.InvoiceDataList).
    /// </summary>
    public class InvoiceDataList
    {
        public string RefId { get; set; }
        public string TemplateCode { get; set; }
        public string InvoiceSeries { get; set; }
    }

    internal static class ConverterEOnPortal
    {
        /// <summary>
        /// The same settings as ConverterEOnPortalDeleteInv: dates are parsed by
        /// IsoDateTimeConverter, a date without an offset counts as UTC.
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
