/*
 * Holds one row of money amounts as decimal properties in a fixed grid. There are three prefixes
 * (chinh, phu, giupviec), and each has pt and tt columns for the levels db, I, II and III, a
 * tt_-prefixed copy of both sets, and its own tongtien. An overall tongtien sits on top, which
 * makes 52 decimals in all. No property is computed, so the class does not keep any total equal to
 * the sum of its cells; the code that fills it must. Unset amounts read 0, so a missing value
 * looks the same as zero.
 */
using Newtonsoft.Json;
using PELBETOR.Entity.Enum;
using PELBETOR.Entity.Enum.HosHrm;
using System.ComponentModel.DataAnnotations;
using System.Data.SqlClient;
namespace PELBETOR.Entity.HosHrm.EPTTT
{
    public class phucap
    {
        public phucap() { }
        /// <summary>
        /// manv, hoten, tendvnv and macc_hanhnghe_cv2348 are the only text fields; everything after
        /// them is a decimal amount.
        /// </summary>
        public string manv { get; set; }
        public string hoten { get; set; }
        public string tendvnv { get; set; }
        public string macc_hanhnghe_cv2348 { get; set; }
        public decimal tongtien { get; set; }

        public decimal chinh_ptdb { get; set; }
        public decimal chinh_ptI { get; set; }
        public decimal chinh_ptII { get; set; }
        public decimal chinh_ptIII { get; set; }

        public decimal chinh_ttdb { get; set; }
        public decimal chinh_ttI { get; set; }
        public decimal chinh_ttII { get; set; }
        public decimal chinh_ttIII { get; set; }

        /// <summary>
        /// The tt_ block repeats the chinh_ block name for name, so adding a level means adding it
        /// in both places, and again for phu and giupviec.
        /// </summary>
        public decimal tt_chinh_ptdb { get; set; }
        public decimal tt_chinh_ptI { get; set; }
        public decimal tt_chinh_ptII { get; set; }
        public decimal tt_chinh_ptIII { get; set; }

        public decimal tt_chinh_ttdb { get; set; }
        public decimal tt_chinh_ttI { get; set; }
        public decimal tt_chinh_ttII { get; set; }
        public decimal tt_chinh_ttIII { get; set; }

        public decimal chinh_tongtien { get; set; }

        public decimal phu_ptdb { get; set; }
        public decimal phu_ptI { get; set; }
        public decimal phu_ptII { get; set; }
        public decimal phu_ptIII { get; set; }

        public decimal phu_ttdb { get; set; }
        public decimal phu_ttI { get; set; }
        public decimal phu_ttII { get; set; }
        public decimal phu_ttIII { get; set; }

        public decimal tt_phu_ptdb { get; set; }
        public decimal tt_phu_ptI { get; set; }
        public decimal tt_phu_ptII { get; set; }
        public decimal tt_phu_ptIII { get; set; }

        public decimal tt_phu_ttdb { get; set; }
        public decimal tt_phu_ttI { get; set; }
        public decimal tt_phu_ttII { get; set; }
        public decimal tt_phu_ttIII { get; set; }

        public decimal phu_tongtien { get; set; }

        public decimal giupviec_ptdb { get; set; }
        public decimal giupviec_ptI { get; set; }
        public decimal giupviec_ptII { get; set; }
        public decimal giupviec_ptIII { get; set; }

        public decimal giupviec_ttdb { get; set; }
        public decimal giupviec_ttI { get; set; }
        public decimal giupviec_ttII { get; set; }
        public decimal giupviec_ttIII { get; set; }

        public decimal tt_giupviec_ptdb { get; set; }
        public decimal tt_giupviec_ptI { get; set; }
        public decimal tt_giupviec_ptII { get; set; }
        public decimal tt_giupviec_ptIII { get; set; }

        public decimal tt_giupviec_ttdb { get; set; }
        public decimal tt_giupviec_ttI { get; set; }
        public decimal tt_giupviec_ttII { get; set; }
        public decimal tt_giupviec_ttIII { get; set; }
        public decimal giupviec_tongtien { get; set; }
    }
}
