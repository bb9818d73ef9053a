/*
 * Plain data record with no behaviour: a flat set of string, decimal and DateTime properties that
 * callers fill and read directly, with no checks or defaults beyond the type defaults.
 */
using System;

namespace PELBETOR.Entity.HosFees.EQuyenHD
{
    public class thuchi
    {
        public thuchi()
        {
        }

        public string MaBN { get; set; }

        public string HoTenBN { get; set; }

        public string SoID { get; set; }

        public decimal NoiTru { get; set; }

        public decimal ThucThu { get; set; }

        public decimal ThucThu_Thuoc { get; set; }

        public decimal ThucThu_CLS { get; set; }

        public string SoCT { get; set; }

        public DateTime NgayCT { get; set; }

        public string SoBL { get; set; }

        public string Quyen { get; set; }

        public string KyHieu { get; set; }

        /// <summary>
        /// Xoa and LoaiBL are decimals, not bools or enums, so the class puts no limit on the
        /// values they hold.
        /// </summary>
        public decimal Xoa { get; set; }

        public decimal LoaiBL { get; set; }

        public string TuSo { get; set; }

        public string DenSo { get; set; }

        public string SoHienTai { get; set; }

        public string SoDu50 { get; set; }
    }
}
