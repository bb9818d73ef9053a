/*
 * Four settings, 0 to 3, with Khong as the zero default.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_QuetMaVachVsPhieuthu
    {
        Khong,
        Co,
        CoVaHoiLapphieuthu,
        CoVaAutoLapphieuthu
    }
}
