/*
 * Flat row of item, count and amount fields with no behaviour. Every value, including the
 * differences and totals, is filled in by the caller.
 */
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.HosMed.ETonKho
{
    public class EBCTTKKiemKe
    {
        public EBCTTKKiemKe() { }

        public decimal stt { get; set; }

        public string mahh { get; set; }

        public string tenhh { get; set; }

        public string dvt  { get; set; }

        public decimal giavat { get; set; }
        public string handung { get; set; }

        public decimal sltonss { get; set; }


        public decimal tttonss { get; set; }

        public decimal sltontt { get; set; }


        public decimal tttontt { get; set; }

        

        /// <summary>
        /// slthua and slthieu are stored, not derived from sltonss and sltontt, so the caller must
        /// keep them consistent with those counts.
        /// </summary>
        public decimal slthua { get; set; }

        public decimal slthieu { get; set; }
        
        public string hongvo { get; set; }

        public string sks { get; set; }

        public string nuocsx { get; set; }

        public string ghichu { get; set; }

        public string tenloaikho { get; set; }
        

        public string tennhom { get; set; }



        #region Tổng application
        /// <summary>
        /// ttthua, ttthieu and toncuoi are likewise plain settable values with no computation
        /// behind them.
        /// </summary>
        public decimal ttthua { get; set; }

        public decimal ttthieu { get; set; }

        
        public decimal toncuoi { get; set; }
        #endregion
    }
}
