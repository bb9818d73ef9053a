namespace PELBETOR.Entity.HosBHXH.QD130Enum
{
    /// <summary>
    /// PHAM_VI of a QD130 line: 1 inside the insurance benefit, 2 outside it (sold to the patient, the fund pays nothing).
    /// </summary>
    public enum PHAM_VI
    {
        SALE = 2
    }
}
