/*
 * CLS is 0, THUOC 1, VTYT 2, and the next member is 3. DV and Thuoc are aliases.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_LoaiChiphi
    {
        CLS,

        THUOC,

        VTYT,
        Khongthuoctinhtheodanhmucchiphi = 3,
        DV = CLS,
        Thuoc = THUOC,
    }
}
