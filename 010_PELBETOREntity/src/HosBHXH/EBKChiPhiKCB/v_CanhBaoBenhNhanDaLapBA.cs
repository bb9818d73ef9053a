/*
 * Canhbao is 0, the default value, and Chan is 1.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_CanhBaoBenhNhanDaLapBA
    {
        Canhbao,

        Chan
    }
}
