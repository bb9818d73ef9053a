/*
 * Carries one flat record of text fields, a nullable date and three decimal measurements as
 * settable properties with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
using System.Data.SqlClient;
namespace PELBETOR.Entity.HosHrm.KhamSK
{
    public class dschitiet
    {
        public dschitiet() { }

        public string mabn { get; set; }
        
        public string makb { get; set; }

        public string hoten { get; set; }

        public string gioitinh { get; set; }

        /// <summary>
        /// ngaysinh is DateTime?, so a row without a value keeps null rather than
        /// DateTime.MinValue, and reading .Value without checking HasValue throws.
        /// </summary>
        public DateTime? ngaysinh { get; set; }

        public decimal chieucao { get; set; }

        public decimal cannang { get; set; }

        public decimal mach { get; set; }

        public string huyetap { get; set; }

        public string nhommau { get; set; }

        public string madvhd { get; set; }

        public string manv_goiy { get; set; }

        public string ketluan_plaintext { get; set; }

        public string ketqua { get; set; }

        public string ha_tencls { get; set; }

        public string xn_tencls { get; set; }

        public string ha_macls { get; set; }

        public string xn_macls { get; set; }
    }
}
