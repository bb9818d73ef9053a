/*
 * Plain settable property bag with no methods, each property tagged through Display's GroupName
 * with a SQL column type string. Besides the mabn, makb, maba, manv, mahsba, thangkt and namkt
 * fields found in the other hb-prefixed classes, it carries many one-digit numeric fields, several
 * DateTime fields and free-text varchar (255) and varchar (1000) fields.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class hbsankhoa
    {
        #region Constructors
        /// <summary>
        /// Sets nothing, so the six DateTime properties stay at DateTime.MinValue, every decimal at
        /// 0 and every string at null. A row built here without assigning its dates carries
        /// MinValue in them.
        /// </summary>
        public hbsankhoa(){}
        #endregion
        #region Properties
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba { get; set; }
        /// <summary>
        /// numeric(2,0): whole numbers up to 99 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal lanthai { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal nam { get; set; }
        /// <summary>
        /// dedt through conhs, then ppde, taibien and tiempuv, are all numeric(1,0), so -9 to 9
        /// with no fraction. A value such as 10 or 1.5 fits the decimal type but not the tagged
        /// column type.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal dedt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal say { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal hut { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal nao { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal covac { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chuantc { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal chuatrung { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal thaicl { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal conhs { get; set; }
        /// <summary>
        /// numeric(4,0) caps this at 9999 in magnitude. hbtresosinh tags its own cannang
        /// numeric(6,0), up to 999999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal cannang { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ppde { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal taibien { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lydovv { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal ngaybenh { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaybdk { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngayktk { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal tuoithai { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string noikt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal tiempuv { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal solantiem { get; set; }
        /// <summary>
        /// Tagged timestamp without time zone, so it keeps date and time but no zone offset.
        /// ngaybdk and ngayktk above are tagged date only.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngaycd { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dauhieu { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string chuyenbien { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsbanthan { get; set; }
        [Display(GroupName = "varchar (1000)")]
        public string tsgiadinh { get; set; }
        /// <summary>
        /// tuoi is numeric(4,0), up to 9999, while tuoilgd below is numeric(3,0), up to 999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal tuoi { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tckinh { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal chuky { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal songay { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string luongkinh { get; set; }
        [Display(GroupName = "date")]
        public DateTime ngaylgd { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal tuoilgd { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string benhddt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv { get; set; }
        /// <summary>
        /// Unlike ngayba in hbqtsinhtruong and hbtsbenh, this one is tagged timestamp without time
        /// zone rather than date.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahsba { get; set; }
        /// <summary>
        /// namck is a DateTime tagged date, while namkt below is a four-character string. Moving a
        /// value between the two needs a conversion.
        /// </summary>
        [Display(GroupName = "date")]
        public DateTime namck { get; set; }
        /// <summary>
        /// thangkt and namkt are strings of at most 2 and 4 characters, not numbers. Every class in
        /// this document that has this pair tags it with the same widths.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt { get; set; }
        #endregion
        #region Methods
        #endregion
    }
}
