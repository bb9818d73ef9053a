using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Vnpt is 0 and the default. None is 7 and KXD is 8, so a provider inserted before them would
    /// shift their numbers in binary data.
    /// </summary>
    [Serializable]
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_UseHddtBy
    {
        Vnpt,

        Vat,

        Viettel,

        EasyInvoice,

        Viettak,

        HddtVinhHuy,

        Misa,

        None,

        KXD
    }
}
