/*
 * Holds a third record shape as bare auto-properties, with nothing that validates or transforms a
 * value. Three varchar (20) keys lead into a run made entirely of p/t pairs labelled varchar
 * (255). The trailing block of a staff key, a timestamp, decimal readings and short text closes
 * the class. Many pair names match kbmatgl with the same label, so values with those names keep
 * the same type in both classes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
	/// <summary>
	/// Category text is current, as on every class in this namespace.
	/// </summary>
	[Category("current")]
	public class kbmatte
	{
		/// <summary>
		/// Adds nothing beyond the default constructor the compiler would supply. Strings stay null
		/// and decimals stay 0 until set.
		/// </summary>
		public kbmatte()
		{
		}		
		/// <summary>
		/// Key properties shared by name and label across all four classes.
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
        /// From here to daymatt every property belongs to a pair ending in p and t. Unlike kbmatgl,
        /// no member of this run is left unpaired.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string thilucp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thiluct
        { get; set; }
        /// <summary>
        /// thilucpk and thiluctk differ in the letter before a final k instead of in the last
        /// letter. Code that pairs names by their last character alone would not match them.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string thilucpk
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string thiluctk
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhanapp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhanapt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string choimatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string choimatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string chaynmp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string chaynmt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string soasp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string soast
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string momatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string momatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string rucmatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string rucmatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string trieuchungp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string trieuchungt
        { get; set; }
        /// <summary>
        /// mimatp and mimatt, like the later ketmac, cungmac, tienphong, mongmat, dongtu,
        /// tthuytinh, nhancau and daymat pairs, reuse names and the varchar (255) label from
        /// kbmatgl. A value copied between the two classes by name therefore keeps its type.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string mimatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mimatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lebop
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string lebot
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ketmacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ketmact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cungmacp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string cungmact
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vungriap
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vungriat
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dkgmp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dkgmt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sdtonthuongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string sdtonthuongt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tienphongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tienphongt
        { get; set; }
        /// <summary>
        /// gtienphongp and gtienphongt have no counterpart in kbmatgl, although tienphongp and
        /// tienphongt just above do.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string gtienphongp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string gtienphongt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mongmatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string mongmatt
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dongtup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dongtut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tthuytinhp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tthuytinht
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dichkinhp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dichkinht
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhancaup
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhancaut
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vannhanp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string vannhant
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string daymatp
        { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string daymatt
        { get; set; }
        /// <summary>
        /// Start of the trailing block. mahsba below is labelled varchar (10), as in kbmatgl and
        /// kbmatlvn.
        /// </summary>
        [Display(GroupName = "varchar (20)")]
        public string manv
        { get; set; }
        /// <summary>
        /// A value type: it cannot be null and reads DateTime.MinValue until assigned. No time zone
        /// conversion happens here.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayba
        { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string mahsba
        { get; set; }
        /// <summary>
        /// numeric(4,0) fits values up to 9999 with no fraction. A decimal such as 80.5 is stored
        /// here as given.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal mach
        { get; set; }
        /// <summary>
        /// numeric(4,1) tops out at 999.9. The same ceiling applies to chieucao and cannang further
        /// down.
        /// </summary>
        [Display(GroupName = "numeric(4,1)")]
        public decimal nhietdo
        { get; set; }
        /// <summary>
        /// Text rather than decimal, bounded at 20 characters by its label only.
        /// </summary>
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
        /// thangkt and namkt are strings labelled two and four characters long. Nothing here checks
        /// the length or content.
        /// </summary>
        [Display(GroupName = "varchar (2)")]
        public string thangkt
        { get; set; }
        [Display(GroupName = "varchar (4)")]
        public string namkt
        { get; set; }
	}
}
