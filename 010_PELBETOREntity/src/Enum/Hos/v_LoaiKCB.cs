/*
 * Kinds of care numbered 0 to 15. Many extra names alias NgoaiTru, NoiTru, BANgoaiTru or TatCa, so
 * they share the same values and compare equal to those members.
 */
using PELBETOR.Entity.Enum;
using System;

namespace PELBETOR.Entity.Enum.Hos
{
    [Serializable]
    public enum v_LoaiKCB
    {
        NgoaiTru = 0,

        NoiTru = 1,

        BANgoaiTru = 2,

        TatCa = 3,
        NOITRU = NoiTru,
        Noi_Tru = NoiTru,
        Noitru = NoiTru,
        v_Noitru = NoiTru,
        NGOAITRU = NgoaiTru,
        Ngoai_Tru = NgoaiTru,
        v_Ngoaitru = NgoaiTru,
        v_BenhanNgoaitru = BANgoaiTru,
        Both = TatCa,
        NGOAINOITRU = TatCa,
        /// <summary>
        /// Explicit numbering starts again at 4, so the later members never clash with values 0 to
        /// 3.
        /// </summary>
        KhamBenh = 4,
        XemNgoaiTru = 5,
        XemNoiTru = 6,
        XemNgoaiTruBH = 7,
        Ngoai_Tru_Dieu_Tri_Noi_Tru = 8,
        Unspecified = 9,
        KND = 10,
        XemLL = 11,
        Bao_Cao_KCBTH = 12,
        KhoaKham_KhoaKCBBanNgay = 13,
        KhoaKhamKhoaKCBBanNgay_KCBNgoaiGioChanhNgay = 14,
        KCBNgoaiGioChanhNgay = 15,
    }
}
