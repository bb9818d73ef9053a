/*
 * Plain row of strings, two nullable dates and one quantity, with no logic; unlike EMau1920,
 * Gioitinh is already text and the dates may be null.
 */
using System;

namespace PELBETOR.Entity.HosAdmin.Reports
{
    public class EChidinhthuoc
    {
        public EChidinhthuoc()
        {
        }

        public string Mabn { get; set; }
        public string Makb { get; set; }
        public string Holot { get; set; }
        public string Ten { get; set; }
        public string Gioitinh { get; set; }
        public DateTime? Ngaysinh { get; set; }
        public DateTime? Ngayhd { get; set; }
        public string Mahh { get; set; }
        public string Tenhh { get; set; }
        public string Tenhc { get; set; }
        public string Dvt { get; set; }
        /// <summary>
        /// Defaults to 0 when never set.
        /// </summary>
        public decimal Soluong { get; set; }
        public string Kqcdoan { get; set; }
        public string Maicd { get; set; }
        public string Kqcdoanp { get; set; }
        public string Maicdp { get; set; }
        public string Tendt { get; set; }

    }
}
