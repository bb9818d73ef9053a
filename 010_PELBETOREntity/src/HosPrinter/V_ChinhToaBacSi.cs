namespace PELBETOR.Entity.HosPrinter
{
    /// <summary>
    /// TuDo is 0, so by default no quantity limit applies.
    /// </summary>
    public enum V_ChinhToaBacSi
    {
        /// <summary>
        /// Tùy ý
        /// </summary>
        TuDo,

        /// <summary>
        /// Giống nhau theo điều kiện số lượng nhỏ hơn [số lượng tự trực+ số lượng nhà thuốc + số lượng kho chẵn lẻ bsi kê]
        /// </summary>
        SoluongNhohonToaBacsi
    }
}
