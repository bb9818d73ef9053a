/*
 * Settable property record with no behaviour, each property tagged with a SQL column type. Its
 * mahd, madv, namthau, lanthau and ngayhd appear again in hdthauct with the same tagged types.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hdthau
    {
        #region Constructors
        public hdthau(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (255)")]
        public string mahd { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /// <summary>
        /// ngaybd, ngaykt and ngayhd are tagged date, so a time of day held in the DateTime has no
        /// place in the tagged type. Each is DateTime.MinValue when unset.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngaybd { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaykt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        /// <summary>
        /// namthau and lanthau are strings of at most 4 and 2 characters, not numbers.
        /// </summary>
        [Display(GroupName = "varchar (4)")]
        public string namthau { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string lanthau { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngayhd { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
