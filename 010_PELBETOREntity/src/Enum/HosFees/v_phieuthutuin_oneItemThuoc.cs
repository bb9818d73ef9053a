/*
 * Khong is 0, the default value, and Co is 1.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_phieuthutuin_oneItemThuoc
    {
        Khong,

        Co,
    }
}
