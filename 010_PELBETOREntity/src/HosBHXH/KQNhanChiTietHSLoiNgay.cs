/*
 * Shapes a result made of a string code and a list of ThongTinHSLoi rows, each holding three
 * integer counts, a decimal total and a date kept as text.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanChiTietHSLoiNgay
    {
        public string maKetQua { get; set; }
        /// <summary>
        /// No initializer, so this list is null until a caller or serializer assigns it; readers
        /// must check before looping.
        /// </summary>
        public List<ThongTinHSLoi> dsHSLoi { get; set; }
    }

    public class ThongTinHSLoi
    {
        public string maGiaoDich { get; set; }
        public string mieuTa { get; set; }
        public string ngayGui { get; set; }
        public int soLuongHoSo { get; set; }
        public int slHoSoDung { get; set; }
        public int slHoSoLoi { get; set; }
        public decimal tongTien { get; set; }
    }
}
