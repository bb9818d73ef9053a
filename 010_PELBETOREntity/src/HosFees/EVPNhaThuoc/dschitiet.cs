/*
 * Plain data holders with no logic. chitiet carries one line's text fields plus the stt, soluong,
 * giaban and thanhtien decimals, and dschitiet groups up to twenty such lines.
 */
namespace PELBETOR.Entity.HosFees.EVPNhaThuoc
{
    public class chitiet
    {
        public decimal stt { get; set; }

        public string tenhh { get; set; }

        public string hamluong { get; set; }

        public string donggoi { get; set; }

        public string solo { get; set; }

        public string handung { get; set; }

        public string dvt { get; set; }

        public decimal soluong { get; set; }

        public decimal giaban { get; set; }

        public decimal thanhtien { get; set; }
    }

    /// <summary>
    /// The lines sit in fixed numbered properties chitiet01 to chitiet20 rather than a list, so a
    /// twenty-first line has no slot and unused slots stay null. Nothing here checks that thanhtien
    /// equals soluong times giaban.
    /// </summary>
    public class dschitiet
    {
        public chitiet chitiet01 { get; set; }

        public chitiet chitiet02 { get; set; }

        public chitiet chitiet03 { get; set; }

        public chitiet chitiet04 { get; set; }

        public chitiet chitiet05 { get; set; }

        public chitiet chitiet06 { get; set; }

        public chitiet chitiet07 { get; set; }

        public chitiet chitiet08 { get; set; }

        public chitiet chitiet09 { get; set; }

        public chitiet chitiet10 { get; set; }

        public chitiet chitiet11 { get; set; }

        public chitiet chitiet12 { get; set; }

        public chitiet chitiet13 { get; set; }

        public chitiet chitiet14 { get; set; }

        public chitiet chitiet15 { get; set; }

        public chitiet chitiet16 { get; set; }

        public chitiet chitiet17 { get; set; }

        public chitiet chitiet18 { get; set; }

        public chitiet chitiet19 { get; set; }

        public chitiet chitiet20 { get; set; }
    }
}
