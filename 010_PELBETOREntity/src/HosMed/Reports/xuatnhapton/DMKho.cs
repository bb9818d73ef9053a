/*
 * Plain data row tying an item code to a store code with purchase, VAT and sale prices, dates,
 * counters and flags; it holds no logic and checks nothing.
 */
using System;

namespace PELBETOR.Entity.HosMed.Reports.xuatnhapton
{
    public class DMKho
    {
        public DMKho() { }

        public string MaHH { get; set; }

        public string MaKho { get; set; }

        public string MaThau { get; set; }

        public decimal GiaNhap { get; set; }

        public decimal GiaVat { get; set; }

        public decimal GiaXuat { get; set; }

        public decimal PTCong { get; set; }

        public decimal QuiDoi { get; set; }

        /// <summary>
        /// DateTime is a value type, so dates never set by the loader stay at DateTime.MinValue
        /// rather than null.
        /// </summary>
        public DateTime NgayNhap { get; set; }

        public DateTime NgayHH { get; set; }

        public decimal LuuHanh { get; set; }

        public decimal BHYT { get; set; }

        public decimal BaoCao { get; set; }

        public decimal Xoa { get; set; }

        public DateTime NgayXoa { get; set; }

        /// <summary>
        /// The month and year are strings, under the names ThangKT and NamtKT as they stand.
        /// </summary>
        public string ThangKT { get; set; }

        public string NamtKT { get; set; }

        public string ViSa { get; set; }

        public decimal PhanTram { get; set; }

        public decimal KhongTheoDon { get; set; }

        public decimal GiaBHYT { get; set; }

        public string SoDK { get; set; }

        public decimal TronGoi { get; set; }

        public decimal Vat_Nhap { get; set; }

    }
}
