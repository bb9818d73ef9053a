/*
 * Declares tksanbd, a wide record of strings, decimals and DateTimes with no logic, each property
 * tagged with a GroupName column-type string. After mabn, makb, maba, ngayvb and manv, the
 * properties fall into groups by prefix: ss, r and sd. The record ends with mahsba, ngayba,
 * thangkt and namkt. Every date is a non-nullable DateTime, so unset dates read DateTime.MinValue
 * rather than null. Unset decimals read 0, which looks the same as a stored zero.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class tksanbd
    {
        public tksanbd()
        {
        }
        [Display(GroupName = "varchar (20)")]
        public String mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String maba { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayvb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String manv { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ssngaysinh { get; set; }
        /// <summary>
        /// ssapgar1, ssapger5 and ssapger10 are numeric(4,0), so they hold whole numbers up to
        /// 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal ssapgar1 { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ssapger5 { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ssapger10 { get; set; }
        /// <summary>
        /// sscannang is a whole number up to 999999 under numeric(6,0). sschieucao below keeps two
        /// decimals, up to 9999.99.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal sscannang { get; set; }
        [Display(GroupName = "numeric(6,2)")]
        public decimal sschieucao { get; set; }
        [Display(GroupName = "numeric(6,0)")]
        public decimal ssvongdau { get; set; }
        /// <summary>
        /// ssdonthai through sscohm are numeric(1,0), single digits from -9 to 9. rrau, rraucc,
        /// rchaymayss, rkiemsoattc, sdppde, sdtangsm and sdcotc share that type.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal ssdonthai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ssdathai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sstatbs { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sscohm { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sstentatbs { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sstttre { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String ssxuly { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal rrau { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime rngaysr { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String rcachsr { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String rmatmang { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String rmatmui { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String rbanhrau { get; set; }
        /// <summary>
        /// rcannag, like rcdcr, rraumat, sdsmkhau, sdmach and sdnhiptho, is numeric(4,0), a whole
        /// number up to 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal rcannag { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal rraucc { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal rcdcr { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal rchaymayss { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal rraumat { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal rkiemsoattc { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String rxuly { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sdda { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sdniemmac { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sdppde { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sdlydoct { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sdtangsm { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sdppkhau { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal sdsmkhau { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sdcotc { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal sdmach { get; set; }
        /// <summary>
        /// numeric(4,0) keeps no fraction, so a value such as 12.5 put in such a column is rounded
        /// to 13 by PostgreSQL.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal sdnhietdo { get; set; }
        /// <summary>
        /// This is a string of up to ten characters, typed varchar (10), unlike the numeric sd
        /// properties around it.
        /// </summary>
        [Display(GroupName = "varchar (10)")]
        public String sdhuyetap { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal sdnhiptho { get; set; }
        [Display(GroupName = "varchar (20)")]
        public String mahsba { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba { get; set; }
        /// <summary>
        /// thangkt and namkt are strings of at most 2 and 4 characters, not numbers, so any leading
        /// zero stays as written.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public String thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public String namkt { get; set; }
    }
}
