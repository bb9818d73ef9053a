/*
 * NotUse is 0 and Use is 1. Send_Thutudo_Thuesuat is an alias of Use.
 */
namespace PELBETOR.Entity.HosFees.Hddt
{
    public enum V_Thutudo_Thuesuat
    {
        NotUse,

        Use,
        Send_Thutudo_Thuesuat = Use,
    }
}
