/*
 * NotUse is 0, so an unset value means NotUse.
 */
namespace PELBETOR.Entity.Enum.HosFees
{
    public enum v_TutrucNhathuoc
    {
        NotUse,

        Use,
    }
}
