/*
 * Holds one row that pairs two text codes with a numeric(24,1) coso, which keeps one fractional
 * digit, plus flag, timestamp and stt columns.
 */
#region

using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cosott
    {
        public cosott()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }

        [Display(GroupName = "numeric(24,1)")]
        public decimal coso { get; set; }

        [Display(GroupName = "numeric(3,0)")]
        public decimal xoa { get; set; }

        /// <summary>
        /// Non-nullable, so an instance where this was never set carries DateTime.MinValue.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }

        [Display(GroupName = "numeric(32,0)")]
        public decimal stt { get; set; }
    }
}
