/*
 * Describes one row of a "current" table with text codes, whole-number amounts and one-digit
 * numbers, each Display GroupName holding its SQL column type. Both timestamps are non-nullable
 * DateTime, so an instance whose dates were never set carries DateTime.MinValue rather than null.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class congnotu
    {
        public congnotu()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }

        /// <summary>
        /// dauky, tamung, hoanung and cuoiky keep no fractional digits; tamung allows 14 digits,
        /// while the other three allow 12.
        /// </summary>
        [Display(GroupName = "numeric(12,0)")]
        public decimal dauky { get; set; }

        [Display(GroupName = "numeric(14,0)")]
        public decimal tamung { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal hoanung { get; set; }

        [Display(GroupName = "numeric(12,0)")]
        public decimal cuoiky { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string maphong { get; set; }

        /// <summary>
        /// numeric(1,0) fits one digit; namvien, ravien, dvttuoi and noitru share this width, while
        /// tuoi allows three digits, up to 999.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal namvien { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal ravien { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayvv { get; set; }

        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayrv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string soluu { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoi { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal dvttuoi { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string madt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
    }
}
