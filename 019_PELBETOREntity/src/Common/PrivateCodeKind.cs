/*
 * Enum serialized by name through Newtonsoft; its members count from 0 to 8, so PmHddt_48's
 * explicit 9 follows without a gap.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
namespace PELBETOR.Entity.Common
{

    [JsonConverter(typeof(StringEnumConverter))]
    public enum PrivateCodeKind
    {
        pacs_release,
        lis_postgres,
        lis_release,
        dangkyonline,
        dhkios,
        sync_misa,
        dhkiosqr,
        thanhtoanqr,
        tkbayhct,
        PmHddt_48 = 9,

    }
}
