/*
 * Pairs a string result code with fileKQ, another plain string.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public class KQNhanKQGDDanhMuc
    {
        public string maKetQua { get; set; }
        public string fileKQ { get; set; }
    }
}
