/*
 * ThuocBHYT is 0, NgoaiBHYT 1 and TatCa 2. The default is ThuocBHYT.
 */
namespace PELBETOR.Entity.HosBHXH.EBKChiPhiKCB
{
    public enum v_PrintChiphi
    {
        ThuocBHYT,

        NgoaiBHYT,

        TatCa
    }
}
