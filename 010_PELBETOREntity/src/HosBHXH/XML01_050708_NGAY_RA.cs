namespace PELBETOR.Entity.HosBHXH
{
    /// <summary>
    /// LayTheoQD4750 is 0 and the default. Under LayTheoNgayInPhieu, treatment from day 3 to day 5
    /// gives day 5 as the discharge day.
    /// </summary>
    public enum XML01_050708_NGAY_RA
    {
        /// <summary>
        /// Lấy theo quy định ngày 4210 hoặc 45 ngày kể từ lúc vào
        /// </summary>
        LayTheoQD4750,

        /// <summary>
        /// Lấy theo ngày ra viện
        /// +	Ngoại trú
        ///     + Khác in thẻ tạm: Ngày cuối cùng trong ngày điều trị(VD: điều trị từ 3->5 thì ngày ra viện 05)
        ///     + In thẻ tạm: ngày in thẻ tạm
        /// + Nội trú: ngày cuối cùng trong ngày điều trị(VD: điều trị từ 3->5 thì ngày ra viện 05) chưa khóa ra viện
        /// + BANT: 420 theo quy dinh
        /// </summary>
        LayTheoNgayInPhieu
    }
}
