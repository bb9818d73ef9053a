/*
 * Preview is 0, Print 1 and ChiTiet 2. Befor aliases Preview.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_CreateBangKeChiPhiFor
    {
        Preview,

        Print,
        ChiTiet = 2,
        Befor = Preview,
    }
}
