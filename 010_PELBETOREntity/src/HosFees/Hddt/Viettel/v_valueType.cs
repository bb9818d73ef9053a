/*
 * Three value kinds: text is 0, number 1 and date 2.
 */
namespace PELBETOR.Entity.HosFees.Hddt.Viettel
{
    public enum v_valueType
    {
        text,
        number,
        date
    }
}
