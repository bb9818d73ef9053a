/*
 * Property-only record tagged with SQL column types, sharing the mabn, makb and maba triple and
 * the thangkt and namkt pair with the hb-prefixed classes. It adds a timestamp, a two-digit stt,
 * several varchar (20) fields, a varchar (255) mota and a varchar (500) hinhanh.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hinhanhtemp
    {
        #region Constructors
        public hinhanhtemp(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaykcb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        /// <summary>
        /// numeric(2,0) limits stt to 99 in magnitude, unlike stt in hdthauct (numeric(32,0)) and
        /// icdbacsi (numeric(6,0)).
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal stt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maphong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mota { get; set; }
        /// <summary>
        /// At varchar (500), this is the widest string here. A longer value still fits the string
        /// property, and nothing in the class rejects it.
        /// </summary>
        [Display(GroupName = "varchar (500)")]
        public string hinhanh { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        /// <summary>
        /// chon is one digit with no fraction, -9 to 9, and it is 0 when unset.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal chon { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
