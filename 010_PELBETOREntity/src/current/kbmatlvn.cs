/*
 * Holds a second record shape with the same layout as its siblings and no behaviour of its own. It
 * has three varchar (20) keys, a run of varchar (255) strings, and then the shared trailing block.
 * Each value passes through an auto-property, and each Display GroupName stores column type text
 * rather than a display group. Unlike kbmatgl and kbmatte, most strings in the middle run are
 * unpaired.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Same Category value as the other classes in this namespace.
	/// </summary>
	[Category("current")]
	public class kbmatlvn
	{
		/// <summary>
		/// Empty, so a new instance starts with null strings, zero decimals and DateTime.MinValue
		/// for ngayba.
		/// </summary>
		public kbmatlvn()
		{
		}		
		/// <summary>
		/// The three leading keys use the same varchar (20) label in all four classes.
		/// </summary>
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
        /// khucxat and khucxas form a pair differing only in a final t or s, as banphant and
        /// banphans do further down. Most other properties in this run have no such partner.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string khucxat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string khucxas
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thiluc
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thiluck
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhanap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vnngoailai
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vnnoitai
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string canqt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhancau
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tclat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lacdung
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tanhinxa
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tanhingan
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sanhinxa
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sanhingan
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string skhachquan
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string schuquan
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dongthi
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string hopthi
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string bdhopthi
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phuthi
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vongmac
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string songthip
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string songhtit
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ddsongthi
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mimat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mathot
        { get; set; }
        /// <summary>
        /// Second and last t/s pair in this class.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string banphant
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string banphans
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string trieuchung
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string hoangdiem
        { get; set; }
        /// <summary>
        /// Beginning of the shared trailing block. Here mahsba keeps the varchar (10) label,
        /// matching kbmatgl and kbmatte.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string manv
        { get; set; }
        /// <summary>
        /// Non-nullable, so a record with no timestamp cannot hold null here. Absence has to be
        /// shown some other way.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba
        { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahsba
        { get; set; }
        /// <summary>
        /// decimal defaults to 0, so an unassigned value reads the same as a recorded zero. The
        /// numeric(4,0) label caps it at 9999.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal mach
        { get; set; }
        /// <summary>
        /// One decimal place and at most 999.9 under the numeric(4,1) label, which chieucao and
        /// cannang share.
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
        /// Two-character label here and four in namkt. Neither is enforced by the property.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt
        { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt
        { get; set; }
	}
}
