/*
 * Use is 0 and NotUse is 1, so the default is Use.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public enum XML03_NGAY_TH_YL_AUTO
    {
        Use,

        NotUse
    }
}
