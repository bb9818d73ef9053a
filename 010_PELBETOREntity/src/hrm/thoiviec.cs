/*
 * Holds three strings and one DateTime as plain auto-properties, each with a SQL column type
 * string in its Display GroupName. The class has no behaviour beyond an empty constructor.
 */
using System;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.hrm
{
    [System.ComponentModel.Category("hrm")]
    public class thoiviec
    {
        public thoiviec()
        {
        }
        #region [ Properties ]

        [Display(GroupName="varchar (20)")]
        public string manv { get; set; }

        /// <summary>
        /// A date column keeps no time of day, but System.DateTime does, so any time part set here
        /// goes beyond that type. An unset value is DateTime.MinValue.
        /// </summary>
        [Display(GroupName="date")]
        public System.DateTime ngay { get; set; }

        [Display(GroupName="varchar (20)")]
        public string socv { get; set; }

        [Display(GroupName="varchar (255)")]
        public string lydo { get; set; }

        #endregion

    }
}
