/*
 * Three choices, 0 to 2. LayTheoChidinh is the zero default.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public enum V_XML3_MA_BAC_SI
    {
        LayTheoChidinh,

        LayTheoKetquaXML4,

        LayTheoChidinhVaTheoKetQua
    }
}
