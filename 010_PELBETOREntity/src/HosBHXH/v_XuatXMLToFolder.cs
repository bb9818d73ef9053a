/*
 * Use is 0, the default value, and NotUse is 1.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public enum V_XuatXMLToFolder
    {
        Use,

        NotUse
    }
}
