namespace PELBETOR.Entity.HosFees.Hddt
{
    /// <summary>
    /// Basic is 0 and the default.
    /// </summary>
    public enum V_Viettel_KindAuth
    {
        Basic,

        BearerToken
    }
}
