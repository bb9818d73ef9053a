/*
 * Co is 0 and is therefore the default. Khong is 1.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_ThuesuatTheoDmQuyenbl
    {
        Co,

        Khong,
    }
}
