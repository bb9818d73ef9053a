/*
 * None is 0, the default value, and MotSole is 1.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_SoleOnTongHopDV
    {
        None,
        MotSole,
    }
}
