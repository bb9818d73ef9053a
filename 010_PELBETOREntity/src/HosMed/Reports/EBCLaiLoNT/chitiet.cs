/*
 * Row whose set fields feed read-only getters. The getters price soluong at giavat and at giaban,
 * then split the difference into lai or lo; the chungtu_* and dain values are stored and not
 * derived.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosMed.Reports.EBCLaiLoNT
{
    public class chitiet
    {
        public chitiet() { }

        public long oid { get; set; }
        public string sohd { get; set; }
        public string mabn { get; set; }
        public string makh { get; set; }
        public DateTime ngayhd { get; set; }
        public string loaixn { get; set; }
        public string tenloaixn { get; set; }

        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }

        public string manv { get; set; }
        public string hoten { get; set; }
        public string hotenbn { get; set; }

        public decimal giavat { get; set; }
        public decimal giaban { get; set; }
        public decimal soluong { get; set; }

        /// <summary>
        /// These recompute on every read. With giavat 10, giaban 12 and soluong 5 the getters give
        /// 50, 60 and chenhlech 10; with giaban 8 they give 40 and chenhlech -10.
        /// </summary>
        public decimal ttgiavat { get { return giavat * soluong; } }
        public decimal ttgiaban { get { return giaban * soluong; } }
        public decimal chenhlech { get { return ttgiaban - ttgiavat; } }

        /// <summary>
        /// lai keeps a positive chenhlech and lo the negated negative one, so at most one is
        /// nonzero. A chenhlech of -10 gives lai 0 and lo 10.
        /// </summary>
        public decimal lai { get { return chenhlech > 0 ? chenhlech : Convert.ToDecimal(0); } }
        public decimal lo { get { return chenhlech < 0 ? chenhlech * Convert.ToDecimal(-1) : Convert.ToDecimal(0); } }

        public decimal dain{ get; set; }

        public decimal chungtu_ttgiavat { get; set; }
        public decimal chungtu_ttgiaban { get; set; }
        public long chungtu_oid { get; set; }
        public decimal chungtu_dain { get; set; }

    }
}
