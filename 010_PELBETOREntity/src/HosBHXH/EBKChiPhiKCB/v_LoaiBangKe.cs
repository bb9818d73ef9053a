/*
 * Numbering starts at 1, so the default 0 names no member. BKNgoaiTru aliases 2.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_LoaiBangKe
    {
        KhamBenh = 1,

        DieuTriNgoaiTru = 2,

        DieuTriNoiTru = 3,

        DieuTriBanNgay = 4,
        BKTH = 5,
        BKCS = 6,
        BKNgoaiTru = DieuTriNgoaiTru,
    }
}
