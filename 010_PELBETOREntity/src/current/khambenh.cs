/*
 * Holds one khambenh row as plain properties with no logic, each tagged with its SQL column type
 * through Display GroupName; the single unannotated property, ma_khoa_cv2348, is also the only one
 * given a starting value.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class khambenh
    {
        /// <summary>
        /// Starts as an empty string, whereas every other string property here starts null until
        /// assigned, so reading it before any assignment gives "" rather than null.
        /// </summary>
        public string ma_khoa_cv2348 { get; set; } = "";
		[Display(GroupName = "varchar(20)")]
		public String mabn { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String makb { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String maba { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String madv { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String maphong { get; set; }
		/// <summary>
		/// Non-nullable DateTime: an unset value is DateTime.MinValue, not null, so an absent date
		/// cannot be told apart from that value; the same holds for ngayxoa and giokb.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngaykcb { get; set; }
		/// <summary>
		/// numeric(10,0) allows whole numbers of up to ten digits, so values up to 9999999999,
		/// which decimal holds without loss.
		/// </summary>
		[Display(GroupName = "numeric(10,0)")]
		public decimal sott { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String manv { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String maxt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String maicd { get; set; }
		/// <summary>
		/// varchar with no length declares no limit on the text, unlike the sized varchar columns
		/// around it.
		/// </summary>
		[Display(GroupName = "varchar")]
		public String kqcdoan { get; set; }
		[Display(GroupName = "varchar(500)")]
		public String maicdp { get; set; }
		[Display(GroupName = "varchar")]
		public String kqcdoanp { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String mapl { get; set; }
		/// <summary>
		/// numeric(1,0) columns like this one take a single digit, 0 to 9, with no fraction.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal dakham { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal tinhtrang { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String taikhoan { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String tenmay { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		[Display(GroupName = "timestamp without time zone")]
		public DateTime ngayxoa { get; set; }
		/// <summary>
		/// Stored as text of at most two characters, with namkt below at four; as strings, any
		/// leading zeros are kept.
		/// </summary>
		[Display(GroupName = "varchar(2)")]
		public String thangkt { get; set; }
		[Display(GroupName = "varchar(4)")]
		public String namkt { get; set; }
		[Display(GroupName = "varchar(1000)")]
		public String lydo { get; set; }
		[Display(GroupName = "numeric(4,0)")]
		public decimal ngaybenh { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String mabv { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String sohd { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal dain { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String huyetap { get; set; }
		[Display(GroupName = "numeric(4,0)")]
		public decimal mach { get; set; }
		[Display(GroupName = "numeric(4,0)")]
		public decimal nhiptho { get; set; }
		/// <summary>
		/// numeric(6,2) keeps two decimals and four integer digits, so the largest value is
		/// 9999.99.
		/// </summary>
		[Display(GroupName = "numeric(6,2)")]
		public decimal chieucao { get; set; }
		[Display(GroupName = "numeric(6,2)")]
		public decimal vongdau { get; set; }
		[Display(GroupName = "numeric(6,2)")]
		public decimal vongnguc { get; set; }
		[Display(GroupName = "numeric(6,2)")]
		public decimal cannang { get; set; }
		/// <summary>
		/// numeric(4,2) caps at 99.99; a value such as 100.5 would not fit the declared column.
		/// </summary>
		[Display(GroupName = "numeric(4,2)")]
		public decimal nhietdo { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal daingiay { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal cls { get; set; }
		[Display(GroupName = "timestamp without time zone")]
		public DateTime giokb { get; set; }
		[Display(GroupName = "numeric(4,0)")]
		public decimal songaydt { get; set; }
		[Display(GroupName = "varchar(10)")]
		public String khoin { get; set; }
		[Display(GroupName = "numeric(1,0)")]
		public decimal bant { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String mayhct { get; set; }
		[Display(GroupName = "varchar(255)")]
		public String tenyhct { get; set; }
		[Display(GroupName = "varchar(2)")]
		public String thang_qt { get; set; }
		[Display(GroupName = "varchar(4)")]
		public String nam_qt { get; set; }

    }
}
