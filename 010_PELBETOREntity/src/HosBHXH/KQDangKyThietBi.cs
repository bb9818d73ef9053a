/*
 * Holds a result made of a string maKetQua and an integer ketQua; the constructor fills both, and
 * either stays writable afterwards.
 */
namespace PELBETOR.Entity.HosBHXH
{
    public class KQDangKyThietBi
    {
        public KQDangKyThietBi(string maKetQua, int ketQua)
        {
            this.maKetQua = maKetQua;
            this.ketQua = ketQua;
        }
        public string maKetQua { get; set; }
        public int ketQua { get; set; }

    }
}
