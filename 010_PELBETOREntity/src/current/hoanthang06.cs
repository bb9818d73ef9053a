/*
 * Record with no behaviour whose properties are tagged with SQL column types. Four of its six
 * strings are varchar with no length; only mabn and makb are bounded, at 20.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hoanthang06
    {
        #region Constructors
        public hoanthang06(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar")]
        public string soblthu { get; set; }
        /// <summary>
        /// ngaythu and ngayhoan keep date and time, and both stay DateTime.MinValue if not set.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaythu { get; set; }
        [Display(GroupName = "varchar")]
        public string hoten { get; set; }
        /// <summary>
        /// numeric(14,2) gives two decimal places and twelve digits before the point, so at most
        /// 999999999999.99 in magnitude. A third decimal, as in 10.005, fits the decimal type but
        /// not the tagged type.
        /// </summary>
        [Display(GroupName = "numeric(14,2)")]
        public decimal thucthu { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayhoan { get; set; }
        [Display(GroupName = "varchar")]
        public string sophieuchi { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
