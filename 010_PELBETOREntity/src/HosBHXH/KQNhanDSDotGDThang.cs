/*
 * Shapes a result made of a string code and a list of ChiTietDotGD rows describing entries by
 * name, code, type and creation text.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanDSDotGDThang
    {
        public string maKetQua { get; set; }
        public List<ChiTietDotGD> dsDotGD { get; set; }

    }

    public class ChiTietDotGD
    {
        public string tenDotGD { get; set; }
        public string maDotGD { get; set; }
        /// <summary>
        /// thangGD and namGD are shorts with no range check here, so any value from -32768 to 32767
        /// is accepted.
        /// </summary>
        public short thangGD { get; set; }
        public short namGD { get; set; }
        public string loaiGD { get; set; }
        public string ngayTao { get; set; }
    }
}
