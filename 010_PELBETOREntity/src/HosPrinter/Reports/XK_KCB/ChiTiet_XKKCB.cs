/*
 * Defines detail rows and per-item summary rows for a report. chitiet carries one invoice line
 * with its patient, payment and invoice data. It also derives a label from dtbhyt, an age at the
 * invoice date and a price gap. tonghopsp extends chitiet with a quantity bucket per group, and
 * every amount it derives multiplies a bucket by the single inherited giaban.
 */
using Newtonsoft.Json;
using PELBETOR.Common;
using System;
using System.Collections.Generic;

namespace PELBETOR.Entity.HosPrinter.Reports.XK_KCB
{
    public class chitiet
    {
        public chitiet() { }

        public long oid { get; set; }

        public long oid_chungtu { get; set; }

        public string khoql { get; set; }

        public string tenkhoql { get; set; }

        public string mahh { get; set; }

        public string tenhh { get; set; }

        public string dvt { get; set; }

        public string kho { get; set; }

        public string diengiai { get; set; }

        public string tennhom { get; set; }

        public decimal bhyt { get; set; }

        public decimal dtbhyt { get; set; }

        /// <summary>
        /// dtbhyt is converted with toToInt32 and then looked up: codes 0 to 4 map to fixed labels,
        /// and any other code gives an empty string. For example, dtbhyt = 1 gives "BHYT".
        /// </summary>
        public string tendtbhyt
        {
            get
            {
                switch (dtbhyt.toToInt32())
                {
                    case 0:
                        return "Thu phí";
                    case 1:
                        return "BHYT";
                    case 2:
                        return "Trẻ em";
                    case 3:
                        return "Miễn phí";
                    case 4:
                        return "Khác";
                    default:
                        return "";
                }
            }
        }

        public string loaixn { get; set; }

        /// <summary>
        /// Xuất bán lẻ thuốc
        /// Xuất bán lẻ KHNB
        /// </summary>
        public string tenloaixn { get;set; }

        public decimal dain { get; set; }

        public string kyhieu { get; set; }

        public decimal loaitoa { get; set; }

        public string madv { get; set; }

        public string userin { get; set; }

        public string toadongy { get; set; }

        public decimal soluong { get; set; }

        public decimal giaban { get; set; }

        public decimal giavat { get; set; }

        public decimal thanhtien_theohd { get; set; }

        public string sohd { get; set; }

        public string mabn { get; set; }

        public string makh { get; set; }

        public DateTime ngayhd { get; set; }

        public string hotenbn { get; set; }

        public string diachibn { get; set; }

        public DateTime ngaysinhbn { get; set; }

        /// <summary>
        /// Age is measured against ngayhd, not the current date, so it stays fixed for a given
        /// invoice. The cast to nullable always carries a value, so an unset ngaysinhbn reaches
        /// getAgeHos as DateTime.MinValue.
        /// </summary>
        public string tuoibn
        {
            get
            {
                return ((DateTime?)ngaysinhbn).getAgeHos(ngayhd);
            }
        }

        public string tendt { get; set; }

        public string madvhd { get; set; }

        public string tendvhd { get; set; }

        public string thuchi_soct { get; set; }

        public decimal thuchi_thucthu { get; set; }

        public decimal thuchi_nhathuoc { get; set; }

        public string thuchi_khct_hddt { get; set; }

        public string thuchi_quyen_hddt { get; set; }

        public string thuchi_sobl_hddt { get; set; }

        /// <summary>
        /// lệch giữa giá trần BH và thức thu
        /// </summary>
        public decimal offset_lech
        {
            get
            {
                // The gap is the absolute difference, and anything under 10 counts as 0. For
                // example, giaban 15000 and thucthu 14995 give 5, reported as 0; thucthu 14980
                // gives 20, which is kept.
                decimal lech = (giaban - thuchi_thucthu).toAbs();
                return lech < 10 ? 0 : lech;
            }
        }
    }

    /// <summary>
    /// None of the derived totals here read lstChiTiet, so the _sl buckets must be filled
    /// separately from the detail list.
    /// </summary>
    public class tonghopsp : chitiet
    {
        public tonghopsp() { }

        public List<chitiet> lstChiTiet { get; set; }
        public decimal bhyt_sl { get; set; }

        public decimal bhyt_tt
        {
            get
            {
                return bhyt_sl * giaban;
            }
        }

        public decimal treem_sl { get; set; }

        public decimal treem_tt
        {
            get
            {
                return treem_sl * giaban;
            }
        }

        public decimal mienphi_sl { get; set; }
        public decimal mienphi_tt
        {
            get
            {
                return mienphi_sl * giaban;
            }
        }

        public decimal thuphi_sl { get; set; }
        public decimal thuphi_tt
        {
            get
            {
                return thuphi_sl * giaban;
            }
        }

        public decimal ksk_sl { get; set; }

        public decimal ksk_tt
        {
            get
            {
                return ksk_sl * giaban;
            }
        }

        /// <summary>
        /// The sum covers five buckets, including ksk_sl. For example, bhyt 2 and treem 1 give 3.
        /// Because every bucket uses the same giaban, tongcong_tt equals the sum of the five _tt
        /// values.
        /// </summary>
        public decimal tongcong_sl
        {
            get
            {
                return new decimal[] {bhyt_sl, treem_sl, mienphi_sl,ksk_sl, thuphi_sl }.toSUMDecimal();
            }
        }

        public decimal tongcong_tt
        {
            get
            {
                return tongcong_sl * giaban;
            }
        }
    }
}
