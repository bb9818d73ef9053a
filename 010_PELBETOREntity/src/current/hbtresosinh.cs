/*
 * Settable property record with no logic; each property's Display GroupName holds the SQL column
 * type it is tagged with. Besides the mabn, makb and maba triple shared with the other hb-prefixed
 * classes, it has a second pair, mabnme and mabame, at the same varchar (20) width.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hbtresosinh
    {
        #region Constructors
        /// <summary>
        /// ngayov, ngayde, ngaysinh and ngayba stay at DateTime.MinValue until set, because
        /// DateTime here is not nullable.
        /// </summary>
        public hbtresosinh(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabnme { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabame { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngayov { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mausac { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal cachde { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayde { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lydoct { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tinhtrang { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaysinh { get; set; }
        /// <summary>
        /// apgar1, apgar5 and apgar10 all use numeric(4,0), so each holds a whole number up to 9999
        /// in magnitude. The decimal type would also accept fractions that the tagged type has no
        /// room for.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal apgar1 { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal apgar5 { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal apgar10 { get; set; }
        /// <summary>
        /// numeric(6,0): up to 999999, two digits wider than cannang in hbsankhoa.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal cannang { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tennv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string chucdanh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dinhduong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lydovv { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal ngaybenh { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba { get; set; }
        /// <summary>
        /// varchar (20) here, whereas mahsba is varchar (10) in hbqtsinhtruong, hbsankhoa and
        /// hbtsbenh. A value copied from this class may therefore exceed those widths.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string mahsba { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
