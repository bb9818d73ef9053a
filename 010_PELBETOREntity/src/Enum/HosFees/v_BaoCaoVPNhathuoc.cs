/*
 * TatCa is 0, the default value, and TheoCauhinhmay is 1.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_BaoCaoVPNhathuoc
    {
        TatCa,

        TheoCauhinhmay,
    }
}
