/*
 * Data for a printed document: Chungtu carries header strings, a stored total and the list of
 * Pshdxn line rows. Neither type computes anything. Each of their string properties starts as an
 * empty string and each decimal at 0, so unset values print blank or zero instead of null.
 */
using System.Collections.Generic;

namespace PELBETOR.Entity.HosMed.EPhieuXuatNhapInAn
{
    public class Pshdxn
    {
        public string mahh { get; set; } = "";
        public string tenhh { get; set; } = "";
        public string dvt { get; set; } = "";

        /// <summary>
        /// The explicit private backing fields behave like auto-properties with a 0 initializer; no
        /// validation or rounding is applied.
        /// </summary>
        private decimal _stt = 0;
        public decimal stt { get => _stt; set => _stt = value; }

        private decimal _gianhap = 0;
        public decimal gianhap { get => _gianhap; set => _gianhap = value; }

        private decimal _giavat = 0;
        public decimal giavat { get => _giavat; set => _giavat = value; }

        private decimal _giaban = 0;
        public decimal giaban { get => _giaban; set => _giaban = value; }

        private decimal _theodon = 0;
        public decimal theodon { get => _theodon; set => _theodon = value; }

        private decimal _soluong = 0;
        public decimal soluong { get => _soluong; set => _soluong = value; }

        private decimal _thanhtien = 0;
        public decimal thanhtien { get => _thanhtien; set => _thanhtien = value; }

        public string tenhc { get; set; } = "";
        public string solo { get; set; } = "";
        public string handung { get; set; } = "";
        public string tennhom { get; set; } = "";
    }

    public class Chungtu
    {
        public string ptenbv { get; set; } = "";
        public string ptendv { get; set; } = "";
        public string pmadvsd { get; set; } = "";
        public string pngaythang { get; set; } = "";
        public string pnguoinhan { get; set; } = "";
        public string ptenbaocao { get; set; } = "";
        public string pdonvinhan { get; set; } = "";

        /// <summary>
        /// Unlike the other members, this list has no initializer and stays null until assigned.
        /// </summary>
        public List<Pshdxn> Pshdxn { get; set; }

        public string plydo { get; set; } = "";
        public string psoctkemtheo { get; set; } = "";

        /// <summary>
        /// ptongtienhd is set by the caller, and nothing sums thanhtien over Pshdxn. ptienbangchu
        /// is likewise an independent string.
        /// </summary>
        private decimal _ptongtienhd = 0;
        public decimal ptongtienhd { get => _ptongtienhd; set => _ptongtienhd = value; }

        public string psohd { get; set; } = "";
        public string ptenkhoxuat { get; set; } = "";
        public string ptienbangchu { get; set; } = "";
    }
}
