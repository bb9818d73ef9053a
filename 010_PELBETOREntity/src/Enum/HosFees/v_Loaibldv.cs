/*
 * Two members, 0 and 1. An unset field holds TheoDmquyenbl.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_Loaibldv
    {
        TheoDmquyenbl,

        TheoBtnThudich_RdBienlai,
    }
}
