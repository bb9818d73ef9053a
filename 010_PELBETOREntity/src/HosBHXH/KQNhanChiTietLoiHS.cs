/*
 * Shapes a result made of a string code and a list of ChiTietLoiHS entries, each a plain pair of
 * strings, maLoi and moTaLoi.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanChiTietLoiHS
    {
        public string maKetQua { get; set; }
        public List<ChiTietLoiHS> dsLoi { get; set; }

    }

    public class ChiTietLoiHS
    {
        public string maLoi { get; set; }
        public string moTaLoi { get; set; }
    }
}
