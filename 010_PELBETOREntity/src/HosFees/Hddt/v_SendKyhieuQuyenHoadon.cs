/*
 * The distinct values are 0 to 4, 8 and 9, serialized by name. Every other name aliases either 0
 * (UseByOption) or 1 (UseByPhieuthuInThuchi).
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace PELBETOR.Entity.HosFees.Hddt
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_SendKyhieuQuyenHoadon
    {
        UseByOption,

        UseByPhieuthuInThuchi,
        theo_phieuthu = UseByPhieuthuInThuchi,
        ByThuchi = UseByPhieuthuInThuchi,
        Default = 2,
        theo_serialInv = 3,
        Make_INV = 4,
        Hddt = UseByOption,
        His = UseByPhieuthuInThuchi,
        BySerialInv = UseByOption,
        /// <summary>
        /// Values 5 to 7 are unassigned. Casting 5 to this type succeeds, but Enum.IsDefined
        /// returns false for it and ToString gives "5".
        /// </summary>
        taptrungquaphancong = 8,
        lyvanghiepvu = 9,
        TemplateNo_SerialNo = UseByOption,
        khct_quyen = UseByPhieuthuInThuchi,
    }
}
