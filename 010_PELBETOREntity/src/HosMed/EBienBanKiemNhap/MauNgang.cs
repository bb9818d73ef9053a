/*
 * Carries one flat row of item data (codes and names, decimal quantities and prices, and a date)
 * as settable properties with no logic.
 */
using System;
using System.ComponentModel.DataAnnotations;
using PELBETOR;
using PELBETOR.Entity;
using PELBETOR.Entity.Enum;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosMed.EBienBanKiemNhap
{
    public class MauNgang
    {
        public MauNgang() { }

        public decimal stt { get; set; }

        public string mahh { get; set; }
        
        public string tenhh { get; set; }
       
        public decimal giavat { get; set; }

        public string dvt { get; set; }
        
        public string sohd { get; set; }

        public string sks { get; set; }

        public string nuocsx { get; set; }

        public string handung { get; set; }

        public decimal soluong { get; set; } 

        /// <summary>
        /// thanhtien and tienvat are stored, not computed from soluong, gianhap or giavat, so the
        /// code that fills them keeps them consistent; unset, they read 0.
        /// </summary>
        public decimal thanhtien { get; set; }

        public string ghichu { get; set; }

        public string ndhl { get; set; }

        public decimal tienvat { get; set; }
        
        public decimal gianhap { get; set; }

        public DateTime ngayhd { get; set; }

        public string tendv { get; set; }

        public string loaikho { get; set; }

        public string hamluong { get; set; }

    }
}
