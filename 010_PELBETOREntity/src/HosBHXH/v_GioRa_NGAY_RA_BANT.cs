namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// LayTheo4210 is 0 and the default. Its value depends on position only.
    /// </summary>
    public enum V_GioRa_NGAY_RA_BANT
    {
        /// <summary>
        /// Lấy theo nút xuất  420 theo quy dinh chung
        /// </summary>
        LayTheo4210,

        /// <summary>
        /// Lấy theo kể từ lúc vào đến lúc ra lưu trú
        /// </summary>
        LayTheoDuLieu
    }
}
