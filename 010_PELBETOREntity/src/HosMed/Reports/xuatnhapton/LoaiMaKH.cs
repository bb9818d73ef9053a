/*
 * Plain row pairing a movement code LoaiXN with a MaKH code and a decimal KhoaDuoc value.
 */
namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class LoaiMaKH
    {
        public LoaiMaKH() { }

        public string LoaiXN { get; set; }

        public string MaKH { get; set; }

        public decimal KhoaDuoc { get; set; }

    }
}
