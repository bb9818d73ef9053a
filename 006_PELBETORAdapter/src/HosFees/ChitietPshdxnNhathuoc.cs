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

    }
}
