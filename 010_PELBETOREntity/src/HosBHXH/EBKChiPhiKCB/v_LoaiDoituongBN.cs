/*
 * Six members, 0 to 5. None comes last, so it is not the zero default.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_LoaiDoituongBN
    {
        Thuphi,

        BHYT,

        Treem,

        Mienphi,

        Khamsuckhoe,

        None
    }
}
