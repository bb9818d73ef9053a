/*
 * Three members, 0 to 2, written to JSON by name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_ViewXNTBTE
    {
        THUOC,
        VTYT,
        HOACHAT
    }
}
