/*
 * IsKhamBenh is 0, IsBANTHangNgay 1, Nhapbenh 2 and KhamPhongBANT 3.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_LoaiBangKeKhambenh
    {
        IsKhamBenh,

        IsBANTHangNgay,
        Nhapbenh = 2,
        KhamPhongBANT = 3,
    }
}
