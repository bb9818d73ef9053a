/*
 * Six report forms take 0 to 5 and are serialized by name. Each BC_ member aliases one of them in
 * order, so either spelling reads back as the same value.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace PELBETOR.Entity.Enum.HosMed
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum v_BCXNTForm
    {
        TAIKHO,
        TAITUTRUC,
        TONGHOP_TKho,
        TONGHOP_KDuoc,
        TONGHOP_NThuoc,
        TONGHOP_BVien,
        BC_XNT_Kho_TaiKho = TAIKHO,
        BC_Tu_Quan_Ly = TAITUTRUC,
        BC_THKho_TaiKho = TONGHOP_TKho,
        BC_THKho_ToanBoKhoaDuoc = TONGHOP_KDuoc,
        BC_THKho_ToanBoNhaThuoc = TONGHOP_NThuoc,
        BC_THKho_ToanBoBenhVien = TONGHOP_BVien,
    }
}
