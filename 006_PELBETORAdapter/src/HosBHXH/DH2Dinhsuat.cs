namespace PELBETOR.Adapter.HosBHXH
{
    /// <summary>
    /// The outpatient per-capita quota ("định suất") of a saved QD130 dossier. The quota ledger it books
    /// into is in no part of the first commit (no table, no entity, no reader), so nothing is booked here.
    /// </summary>
    public static class DH2Dinhsuat
    {
        public static void updateDinhSuatBANgoaiTru(string mabn, string makb, string maba, string madoituong, string maBenhChinh, string maBenhKT, decimal tongChiBV, decimal tongChiBH)
        {
        }
    }
}
