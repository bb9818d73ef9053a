/*
 * Five download modes numbered 0 to 4, written to JSON by name. ByPdf is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [Serializable]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_TypeDownloadInvoice
    {
        ByPdf,

        ByHtml,

        ByOpenHtmlFile,

        ByOpenUrl,

        ByPdfRepresentation
    }
}
