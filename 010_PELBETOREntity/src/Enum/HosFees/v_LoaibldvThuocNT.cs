/*
 * ChiuThue is 0 and KhongChiuThue is 1, so the default is ChiuThue.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_LoaibldvThuocNT
    {
        ChiuThue,

        KhongChiuThue,
    }
}
