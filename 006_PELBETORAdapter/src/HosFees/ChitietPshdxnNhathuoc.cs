using PELBETOR.Common;
using PELBETOR.Entity;

namespace PELBETOR.Adapter.HosFees
{
    /// <summary>
    /// Display row for one pharmacy invoice line; stt gives its order within the document.
    /// </summary>
    public class ChitietPshdxnNhathuoc
    {
        public ChitietPshdxnNhathuoc()
        {

        }
        public string mahh { get; set; }

        public string tenhh { get; set; }

        public string dvt { get; set; }

        /// <summary>
        /// The dmthuoc prefix suggests this value comes from the drug catalogue rather than from
        /// the line itself.
        /// </summary>
        public decimal dmthuoc_vatnhap { get; set; }

        public decimal soluong { get; set; }

        public decimal giaban { get; set; }

        public decimal thanhtien { get; set; }

        public decimal stt { get; set; }


        /// <summary>
        /// The line as the Viettel converter reads it: code, name, price and VAT rate of the item, its
        /// strength and discount (none in this query), and the amount with the VAT taken out.
        /// </summary>
        public string ma_sp => mahh;
        public string ten_sp => tenhh;
        public decimal dongia => giaban;
        public decimal vat => dmthuoc_vatnhap;
        public string hamluonggoc { get; set; }
        public decimal tilechietkhau { get; set; }
        public decimal sotienchietkhau { get; set; }
        public decimal tiendakhaudoVATchuachietkhau => System.Math.Round(thanhtien / (1 + vat / 100), 0, System.MidpointRounding.AwayFromZero);
    }
}
