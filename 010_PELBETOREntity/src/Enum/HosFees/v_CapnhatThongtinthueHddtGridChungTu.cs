/*
 * Khong comes first, so the default value 0 is Khong.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_CapnhatThongtinthueHddtGridChungTu
    {
        Khong,
        Co,
    }
}
