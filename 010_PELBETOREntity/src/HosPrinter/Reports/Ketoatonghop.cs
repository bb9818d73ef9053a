/*
 * A flat data row for a combined report, with no logic of its own. It holds store and item text
 * fields, a unit price, paired sl and tt decimal columns for the bhyt, treem, mienphi and thuphi
 * groups plus a tongcong pair, and invoice fields.
 */
using Newtonsoft.Json;
using System;

namespace PELBETOR.Entity.HosPrinter.Reports
{
    public class ketoatonghop
    {

        public ketoatonghop() { }

        public string khoql { get; set; }

        public string tenkhoql { get; set; }

        public string mahh { get; set; }

        public string tenhh { get; set; }

        public string dvt { get; set; }

        public string kho { get; set; }

        public string diengiai { get; set; }

        public decimal dongia { get; set; }

        public string tennhom { get; set; }

        public decimal slbhyt { get; set; }

        public decimal ttbhyt { get; set; }

        public decimal sltreem { get; set; }

        public decimal tttreem { get; set; }

        public decimal slmienphi { get; set; }

        public decimal ttmienphi { get; set; }

        public decimal slthuphi { get; set; }

        public decimal ttthuphi { get; set; }

        /// <summary>
        /// The tongcong pair is stored rather than summed from the group columns, so whatever fills
        /// the row must keep it consistent with them.
        /// </summary>
        public decimal sltongcong { get; set; }

        public decimal tttongcong { get; set; }

        public string loaixn { get; set; }

        public string sohd { get; set; }

        public string mabn { get; set; }

        public string makh { get; set; }

        public DateTime ngayhd { get; set; }

        public decimal thanhtienhd { get; set; }
    }
}
