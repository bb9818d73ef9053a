/*
 * Seven distinct values, 0 to 6, written by name. Every other name aliases ByMabn (0), ByMakb (1)
 * or ByMabnMakb (2).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_SendMabenhnhan
    {
        ByMabn,

        ByMakb,

        ByMabnMakb,
        theo_mabn = ByMabn,
        theo_mabnMakb = ByMabnMakb,
        Makb = ByMakb,
        MabnGhepMakb = ByMabnMakb,
        SendMakb = ByMakb,
        SendMabnMakb = ByMabnMakb,
        MakhamBenh = ByMakb,
        MabenhnhanAndMakhamBenh = ByMabnMakb,
        v_Khambenh = ByMakb,
        V_MabnKb = ByMabnMakb,
        /// <summary>
        /// mabn_khambenh (5) is a separate value, not an alias of ByMabnMakb as mabn_dot_khambenh
        /// is.
        /// </summary>
        vaomabenhan = 3,
        mabenhnhanvamabenhan = 4,
        mabn_khambenh = 5,
        mabn_dot_khambenh = ByMabnMakb,
        No = 6,
        SendMakham = ByMakb,
        SendMabn_Makham = ByMabnMakb,
    }
}
