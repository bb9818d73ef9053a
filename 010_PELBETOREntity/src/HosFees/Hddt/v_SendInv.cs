/*
 * Three send triggers take 0 to 2, then ChuaPhatHanhHDDT is 3, Yes 4, No 5 and Null 6.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_SendInv
    {
        WhenSaveThuchi,

        WhenPrintThuchi,

        SendActiveByUser,
        ChuaPhatHanhHDDT = 3,
        Yes = 4,
        No = 5,
        Null = 6,
    }
}
