/*
 * Numbered 1 and 2, so the default 0 matches neither member.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public enum V_SudungGiaBHYTIsDongia
    {
        NoUse=1,

        Use=2
    }
}
