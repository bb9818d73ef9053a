/*
 * Defines a plain data record, tagged "current" through Category, whose auto-properties each pair
 * a CLR type with column type text in Display's GroupName, such as varchar(20) for a string or
 * numeric(1,0) for a decimal?. The class holds no logic and no shared state, and setting one
 * property never changes another.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class cauhinhmay
    {
         /// <summary>
         /// The empty constructor sets nothing, so every property, strings and nullable values
         /// alike, starts as null.
         /// </summary>
         public cauhinhmay()
		{ }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tendv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string maphong { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenphong { get; set; }
        /// <summary>
        /// qltutruc is the one bool? here, so it has three states: true, false, and null when never
        /// set.
        /// </summary>
        [Display(GroupName = "boolean")]
        public bool? qltutruc { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string khott { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenkhott { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string msdvcp { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tendvcp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tenmayw { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string module { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mahsba { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenhsba { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string chuyenkhoa { get; set; }
        /// <summary>
        /// numeric(1,0) allows one digit with no fraction, -9 through 9; the decimal? property
        /// accepts larger values and nothing in the class checks the range.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? dongycapcuu { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? inbhyt { get; set; }
        /// <summary>
        /// numeric(2,0) widens the range to -99 through 99.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal? nhanbenh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? lichhenrv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? nhapvien { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string phienban { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mapl { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string khocc { get; set; }
        /// <summary>
        /// folderimage allows 400 characters, the widest stated length in this record.
        /// </summary>
        [Display(GroupName = "varchar(400)")]
        public string folderimage { get; set; }
        /// <summary>
        /// A bare "varchar" carries no length limit, unlike the varchar(n) entries around it.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string cauhinhbienlai { get; set; }
        [Display(GroupName = "varchar")]
        public string cauhinhhoadon { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? test_cls { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string com { get; set; }
        /// <summary>
        /// ngaycn is the one DateTime? here; its column text names a timestamp without time zone.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngaycn { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? vpnhathuoc { get; set; }
        /// <summary>
        /// numeric(3,0) allows -999 through 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal? bankham { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mamay { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? outtv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string khottnhathuoc { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenkhottnhathuoc { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal? phankhu { get; set; }
    }
}
