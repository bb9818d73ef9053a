/*
 * Describes one row of an inpatient requisition report, grouping the header values for store, type
 * and description with per-item quantity, price and notes. The members are all plain settable
 * properties with no computed values. Because the decimals are non-nullable, an amount that is
 * never set reads as 0.
 */
namespace PELBETOR.Entity.HosMed.Reports.XuatKho {
    public class xk_phieulinhnoitru {
        public xk_phieulinhnoitru() {

        }

        public string maloai { get; set; }
        public string kho { get; set; }
        public string kho2 { get; set; }
        public string diengiai { get; set; }
        public string tenloaikho { get; set; }

        public string soctnb { get; set; }
        public string mahh { get; set; }
        public string tenhh { get; set; }
        public string dvt { get; set; }
        public decimal giavat { get; set; }
        public decimal thuocd { get; set; }
        public string tennhom { get; set; }
        /// <summary>
        /// soluong and theodon are separate stored quantities; the row does not derive one from the
        /// other or thanhtien from either.
        /// </summary>
        public decimal soluong { get; set; }
        public decimal theodon { get; set; }
        public decimal thanhtien { get; set; }
        public string ghichu { get; set; }
        public string ghichu2 { get; set; }
        public string ghichu_thuoc { get; set; }
    }
}
