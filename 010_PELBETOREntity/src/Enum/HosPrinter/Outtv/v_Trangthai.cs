/*
 * Five states take 0 to 4, then CHOGOITS is 5 and NGUNGPHVU is 6. BATDAUPV aliases BAT_DAU.
 */
namespace PELBETOR.Entity.Enum.HosPrinter.Outtv
{
    public enum v_Trangthai
    {
        BAT_DAU,

        SOAN_THUOC,

        PHAT_THUOC,

        KET_THUC,

        KXD,
        CHOGOITS = 5,
        NGUNGPHVU = 6,
        BATDAUPV = BAT_DAU,
    }
}
