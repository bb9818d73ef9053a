/*
 * Holds one record as plain auto-properties with no logic, so values are read and written only
 * through the public getters and setters. Each property carries a Display attribute whose
 * GroupName holds SQL column type text, such as varchar (255) or numeric(4,1), rather than a
 * display group. Most properties are varchar (255) strings in pairs that share a stem and end in p
 * or t. The class closes with a trailing block of a staff key, a timestamp, decimal readings and
 * short text fields. The other classes in this namespace end with the same block.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// CategoryAttribute from System.ComponentModel. Its text matches the last segment of the
	/// namespace, and all four classes here carry the same value, so grouping types by category
	/// puts them together.
	/// </summary>
	[Category("current")]
	public class kbmatgl
	{
		/// <summary>
		/// Does nothing: string properties start as null, decimal ones as 0, and ngayba as
		/// DateTime.MinValue. Because no other constructor is declared, removing this one still
		/// leaves a public parameterless constructor. If a constructor with parameters is added,
		/// this one must stay for code that creates instances through new() or by reflection.
		/// </summary>
		public kbmatgl()
		{
		}		
		/// <summary>
		/// mabn, makb and maba open every class in this namespace with the same varchar (20) label.
		/// The label is only metadata, so a 25-character string is accepted, and nothing in this
		/// class checks its length.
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
        /// From here to machmaut, properties come in pairs that share a stem and differ only in a
        /// final p or t, all labelled varchar (255). The run holds 71 properties: 35 pairs plus
        /// sodo.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string ledaop
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ledaot
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mathotp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mathott
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mimatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mimatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ketmacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ketmact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cuongtup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cuongtut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string seomop
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string seomot
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string bongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string bongt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string giacmacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string giacmact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tttrongsuotp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tttrongsuott
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string duongkinhp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string duongkinht
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string docongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string docongt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phunep
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phunet
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tuap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tuat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cungmacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cungmact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string danloip
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string danloit
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cmseomop
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cmseomot
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tienphongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tienphongt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tpdosaup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tpdosaut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string herickp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string herickt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string soitpp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string soitpt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string motap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string motat
        { get; set; }
        /// <summary>
        /// sodo breaks the p/t pairing of its neighbours. Code or edits that assume every property
        /// in this run has a partner would miss it.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string sodo
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mongmatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mongmatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mausacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mausact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thoaihoap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thoaihoat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dongtup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dongtut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sactop
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sactot
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phanxap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string phanxat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tthuytinhp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tthuytinht
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ttinhdichp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ttinhdicht
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vnlacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vnlact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhancaup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhancaut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string daymatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string daymatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string giathip
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string giathit
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lomgaip
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lomgait
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string machmaup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string machmaut
        { get; set; }
        /// <summary>
        /// A second unpaired varchar (255) property. It sits after the last pair and before the
        /// shared trailing block.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string sodo2
        { get; set; }
        /// <summary>
        /// Start of the block repeated in kbmatlvn, kbmatte and kbphukhoa. Keeping its names, types
        /// and labels aligned lets the same values be set on any of the four classes in the same
        /// way.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string manv
        { get; set; }
        /// <summary>
        /// DateTime is a value type, so this property can't be null. An instance whose timestamp
        /// was never assigned reports DateTime.MinValue. The label names a timestamp without time
        /// zone, but nothing here converts the value or checks its Kind.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba
        { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahsba
        { get; set; }
        /// <summary>
        /// numeric(4,0) allows four digits and no fraction, so 9999 is the largest value that fits.
        /// The decimal type accepts both 72.5 and 10000, and this class neither rounds nor rejects
        /// either one.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal mach
        { get; set; }
        /// <summary>
        /// numeric(4,1) leaves three digits before the point and one after, giving a ceiling of
        /// 999.9. A value such as 37.25 has a second decimal place the label doesn't allow, and
        /// this class stores it unchanged.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal nhietdo
        { get; set; }
        /// <summary>
        /// Held as text, unlike the decimal readings around it, so it can contain characters a
        /// decimal cannot. Its label bounds it at 20 characters.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string huyetap
        { get; set; }
        [Display(GroupName = "numeric(4,0)")]
        public decimal nhiptho
        { get; set; }
        /// <summary>
        /// chieucao and cannang share the numeric(4,1) label with nhietdo, so the same 999.9
        /// ceiling and one-decimal scale apply to both.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal chieucao
        { get; set; }
        [Display(GroupName = "numeric(4,1)")]
        public decimal cannang
        { get; set; }
        /// <summary>
        /// Kept as strings with short labels: two characters here and four in namkt. A
        /// three-character value like 123 exceeds this label, yet neither length is checked by the
        /// class.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt
        { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt
        { get; set; }
	}
}
