/*
 * ChiChanDoanPhu is 0. Co is an alias of CdoanPhuThemYHCT, which is 1.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_LayMaCdoanPhuYHCY
    {
        ChiChanDoanPhu,

        CdoanPhuThemYHCT,
        Co = CdoanPhuThemYHCT,
    }
}
