/*
 * Holds one invoice line and derives its pre-tax amount, tax and unit price from thanhtien,
 * treated as tax-inclusive, with vat as a percent.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.HosFees.Hddt
{
    public class InvoiceItem
    {
        public InvoiceItem()
        {
        }

        public String mahh { get; set; }

        public String tenhh { get; set; }

        public String dvt { get; set; }

        public Decimal vat { get; set; }

        public Decimal soluong { get; set; }

        public Decimal giaban { get; set; }

        public Decimal thanhtien { get; set; }

        /// <summary>
        /// E.g. thanhtien 110000 and vat 10 give 110000 / 1.1 = 100000, rounded to a whole number.
        /// </summary>
        public Decimal cal_thanhtien_truocthue { get { return (this.thanhtien / (1 + 0.01.toDecimal() * this.vat)).toRound(0, MidpointRounding.AwayFromZero); } }

        /// <summary>
        /// Taken as the remainder, so tax plus pre-tax equals thanhtien whenever thanhtien is
        /// whole.
        /// </summary>
        public Decimal cal_thanhtien_thue { get { return (this.thanhtien - this.cal_thanhtien_truocthue).toRound(0, MidpointRounding.AwayFromZero); } }

        public Decimal cal_dongia
        {
            get
            {
                // A zero quantity returns 0 instead of dividing by zero.
                if (this.soluong == 0) return 0;
                else return (this.cal_thanhtien_truocthue / this.soluong.toDecimal()).toRound(6, MidpointRounding.AwayFromZero);
            }
        }

        public long Oid { get; set; }
    }
}
