/*
 * A two-way switch where Co is 0, so default(T) selects Co.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_BKBienLaiThehienUserAndKhoaDieutri
    {
        Co,

        Khong,
    }
}
