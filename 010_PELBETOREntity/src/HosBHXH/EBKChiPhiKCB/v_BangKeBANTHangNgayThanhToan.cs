/*
 * IsKhamBenh is 0 and IsDieuTriNgoaiTru is 1. Khong is set to 2.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_BangKeBANTHangNgayThanhToan
    {
        IsKhamBenh,

        IsDieuTriNgoaiTru,
        Khong = 2,
    }
}
