/*
 * Flat, mutable record of one row's fields with no logic of its own: the key oid, the date ngayhd,
 * string codes and decimal amounts. Unset strings stay null, decimals stay 0 and ngayhd stays
 * DateTime.MinValue.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.ECheckTonKho
{
    public class pshdxn
    {
        public pshdxn() { }
        public long oid { get; set; }
        public string sohd { get; set; }
        public string makh { get; set; }
        public string mabn { get; set; }
        public DateTime ngayhd { get; set; }
        public string loaixn { get; set; }
        public string khole { get; set; }
        public string mahh { get; set; }
        public string solo { get; set; }
        public string handung { get; set; }
        public decimal giavat { get; set; }
        public decimal giaban { get; set; }
        public decimal soluong { get; set; }
        public decimal tienvat { get; set; }
        public decimal thanhtien { get; set; }


        /// <summary>
        /// thangkt and namkt are strings, so comparing or sorting on them is textual unless the
        /// caller parses them.
        /// </summary>
        public string thangkt { get; set; }
        public string namkt { get; set; }

    }
}
