/*
 * Three settings, 0 to 2. Khong is 0 and is the default.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_QuetMaVachVsInPhieuthu
    {
        Khong,
        CoIn,
        CoVaHoiIn,
    }
}
