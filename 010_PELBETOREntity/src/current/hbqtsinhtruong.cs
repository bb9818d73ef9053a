/*
 * Holds one row of values as settable properties, with no logic of its own. Each property carries
 * a Display attribute whose GroupName is a SQL column type string such as varchar (20) or
 * numeric(3,0). The class is tagged Category("current"), the same word as the last segment of its
 * namespace.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hbqtsinhtruong
    {
        #region Constructors
        /// <summary>
        /// Sets nothing, so strings start as null, decimals as 0 and ngayba as DateTime.MinValue. A
        /// reader cannot tell an unassigned ngayba from one set to that value.
        /// </summary>
        public hbqtsinhtruong(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        /// <summary>
        /// numeric(2,0) means two digits with no fraction, so at most 99 in magnitude. The decimal
        /// property itself accepts larger values and fractions, and nothing in the class checks the
        /// bound.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal ttcon { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string tienthai { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string ttkhisinh { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal cannangls { get; set; }
        /// <summary>
        /// numeric(1,0) leaves room for a single digit, -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal ditatls { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maicddt { get; set; }
        /// <summary>
        /// Tagged varchar with no length, unlike the bounded strings around it.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string kqcdoandt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tinhthan { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vandong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string benhkhac { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string nuoiduong { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal caisua { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string chamsoc { get; set; }
        [Display(GroupName = "varchar (50)")]
        public string tiemchung { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string benhdtc { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        /// <summary>
        /// Tagged date here, while hbsankhoa and hbtresosinh tag their ngayba as timestamp without
        /// time zone. The DateTime can still hold a time of day that a date type has no place for.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime ngayba { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lydovv { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal ngaybenh { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string qtbenhly { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsbanthan { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsgiadinh { get; set; }
        [Display(GroupName = "varchar (10)")]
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
