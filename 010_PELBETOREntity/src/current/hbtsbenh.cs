/*
 * Plain record of settable properties tagged with SQL column types through Display's GroupName,
 * with no behaviour. It shares 13 properties with hbqtsinhtruong, all with the same tagged types:
 * mabn, makb, maba, lydovv, ngaybenh, qtbenhly, tsbanthan, tsgiadinh, manv, ngayba, mahsba,
 * thangkt and namkt.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hbtsbenh
    {
        #region Constructors
        /// <summary>
        /// Only ngayba and thoigian are DateTime, and both start at DateTime.MinValue; every
        /// decimal starts at 0 and every string at null.
        /// </summary>
        public hbtsbenh(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lydovv { get; set; }
        /// <summary>
        /// numeric(3,0): at most 999 in magnitude, with no fraction.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal ngaybenh { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string qtbenhly { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsbanthan { get; set; }
        /// <summary>
        /// The six dd-prefixed fields, dddiung through ddkhac, are all numeric(4,0): whole numbers
        /// up to 9999 in magnitude with no fraction.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal dddiung { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ddmatuy { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ddruoubia { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ddthuocla { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ddthuoclao { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal ddkhac { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsgiadinh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngayba { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahsba { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string luuhanh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string noict { get; set; }
        [Display(GroupName = "date")]
        public DateTime thoigian { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string moisinh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ghichu { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
