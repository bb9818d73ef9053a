/*
 * Use is 0, so an unset value reads as Use.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public enum V_GUITUDONG_CHECKIN
    {
        Use,
        NotUse
    }
}
