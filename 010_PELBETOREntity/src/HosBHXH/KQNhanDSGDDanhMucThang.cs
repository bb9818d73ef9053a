/*
 * Shapes a result made of a string code and a list of GDDanhMuc entries, each a file name, a text
 * date and a decimal size.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanDSGDDanhMucThang
    {
        public string maKetQua { get; set; }
        public List<GDDanhMuc> dsGDDanhMuc { get; set; }
    }

    public class GDDanhMuc
    {
        public string tenFile { get; set; }
        public string ngayTao { get; set; }
        public decimal dungLuong { get; set; }
    }
}
