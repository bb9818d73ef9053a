/*
 * Shapes a result made of a string code and a list of KQGuiHosoNgay rows, each a text date, three
 * integer counts and a decimal total.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanKQTiepNhanHS
    {
        public string maKetQua { get; set; }
        public List<KQGuiHosoNgay> dsKQGuiHosoNgay { get; set; }
    }

    public class KQGuiHosoNgay
    {
        public string ngayGui { get; set; }
        /// <summary>
        /// The counts are independent properties; nothing here checks that soHSThanhCong plus
        /// soHSLoi equals tongSo.
        /// </summary>
        public int tongSo { get; set; }
        public int soHSThanhCong { get; set; }
        public int soHSLoi { get; set; }
        public decimal tongTien { get; set; }
    }
}
