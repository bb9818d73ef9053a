namespace PELBETOR.Adapter.HosFees.Reports
{
    /// <summary>
    /// Holds no members; it only gives the service-summary report a type name to refer to.
    /// </summary>
    public class ATongHopDV
    {
    }
}
