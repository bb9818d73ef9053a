/*
 * Holds a shorter record of the same kind, with no logic. It has three varchar (20) keys and
 * twelve unpaired varchar (255) text properties, followed by the trailing block shared with the
 * other classes in this namespace. Each Display GroupName stores column type text, and values move
 * only through auto-properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class kbphukhoa
	{
		/// <summary>
		/// Empty constructor: strings null, decimals 0 and ngayba DateTime.MinValue on a new
		/// instance.
		/// </summary>
		public kbphukhoa()
		{
		}		
		[Display(GroupName = "varchar (20)")]
        public string mabn
        { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string makb
        { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maba
        { get; set; }
        /// <summary>
        /// The twelve varchar (255) properties from here to cactc have no p/t or t/s partners.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string dhthuphat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string moilon
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string moibe
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string amvat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string amho
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mangtrinh
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tangsm
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string amdao
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cotc
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thantc
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phanphu
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cactc
        { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manv
        { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba
        { get; set; }
        /// <summary>
        /// Labelled varchar (20) here, while the other three classes label mahsba varchar (10). A
        /// 15-character value fits this label but not theirs.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string mahsba
        { get; set; }
        /// <summary>
        /// decimal reads 0 until set. numeric(4,0) allows up to 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal mach
        { get; set; }
        /// <summary>
        /// numeric(4,1) allows one decimal place and at most 999.9, the same as chieucao and
        /// cannang below.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal nhietdo
        { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string huyetap
        { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal nhiptho
        { get; set; }
        [Display(GroupName = "numeric(4,1)")]
        public decimal chieucao
        { get; set; }
        [Display(GroupName = "numeric(4,1)")]
        public decimal cannang
        { get; set; }
        /// <summary>
        /// Two-character label here and four in namkt. The class checks neither.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt
        { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt
        { get; set; }
	}
}
