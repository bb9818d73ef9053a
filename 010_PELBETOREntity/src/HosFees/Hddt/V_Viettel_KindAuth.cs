/*
 * Basic is 0, BearerToken 1 (alias Jwt), ThuchiApi 2 and Lv3 3.
 */
namespace PELBETOR.Entity.HosFees.Hddt
{
    public enum V_Viettel_KindAuth
    {
        Basic,

        BearerToken,
        Jwt = BearerToken,
        ThuchiApi = 2,
        Lv3 = 3,
    }
}
