/*
 * Log row holding a timestamp, two text fields with no length limit and two codes of up to 20
 * characters each.
 */
namespace PELBETOR.Entity.Sms
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;

    [Category("current")]
    public class Smshistory
    {
        #region Constructors

        public Smshistory()
        {

        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Unlike the timestamps in Smscenter, this one is non-nullable, so a new instance reads
        /// DateTime.MinValue until ngay is set.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngay { get; set; }

        [Display(GroupName = "varchar")]
        public string call_send { get; set; }

        [Display(GroupName = "varchar")]
        public string desc_send { get; set; }


        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string makb { get; set; }
        #endregion Properties
    }
}
