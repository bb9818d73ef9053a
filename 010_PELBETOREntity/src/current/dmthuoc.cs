/*
 * Defines a plain data record tagged "current", declared partial, whose auto-properties each carry
 * column type text in Display's GroupName. Strings cover codes and free text, with several
 * unbounded "varchar" columns. Numbers are mostly decimal? with scale 0, plus one six-decimal
 * value and one non-nullable decimal. The class holds no logic and no state beyond its properties.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmthuoc
    {
         /// <summary>
         /// The empty constructor sets nothing, so tienich starts at 0 and every other property at
         /// null.
         /// </summary>
         public dmthuoc()
		{ }
        [Display(GroupName = "varchar(20)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenhh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenhc { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenhcp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string dvt { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string quicachdg { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string khoql { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manpp { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string nhasx { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string nuocsx { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string maloai { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string tenmay { get; set; }
        /// <summary>
        /// xoa is numeric(1,0), one digit from -9 to 9, next to the ngayxoa timestamp below;
        /// nothing here keeps the two in step, so setting one leaves the other unchanged.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal? xoa { get; set; }
        [Display(GroupName = "timestamp without time zone")]
        public DateTime? ngayxoa { get; set; }
        [Display(GroupName = "varchar(1)")]
        public string noingoai { get; set; }
        [Display(GroupName = "varchar(1)")]
        public string theodon { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string mahhthau { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? thuocsd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? thuock { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal? dachat { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? ktcao { get; set; }
        /// <summary>
        /// "varchar" with no length marks an unbounded text column, as for hamluong and the other
        /// bare varchar members.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string hamluong { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal? dacbiet { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal? thaythe { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? phache { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string stt_byt { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tenhh_byt { get; set; }
        [Display(GroupName = "varchar(50)")]
        public string madd { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal? vatnhap { get; set; }
        /// <summary>
        /// numeric(10,0) allows up to ten whole digits, 9999999999 at most in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal? tyle_tt { get; set; }
        /// <summary>
        /// mahh_byt allows 500 characters, far above the 20 of mahh.
        /// </summary>
        [Display(GroupName = "varchar(500)")]
        public string mahh_byt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? tyle { get; set; }
        [Display(GroupName = "varchar")]
        public string ma_hoat_chat { get; set; }
        [Display(GroupName = "varchar(500)")]
        public string stt_thau { get; set; }
        [Display(GroupName = "varchar")]
        public string quyet_dinh { get; set; }
        [Display(GroupName = "varchar")]
        public string cong_bo { get; set; }
        /// <summary>
        /// numeric(20,0) holds up to 20 whole digits, and decimal's 28 to 29 significant digits
        /// cover that full range.
        /// </summary>
        [Display(GroupName = "numeric(20,0)")]
        public decimal? loai_thuoc { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal? loai_thau { get; set; }
        [Display(GroupName = "varchar")]
        public string nhom_thau { get; set; }
        [Display(GroupName = "varchar")]
        public string ma_nhom_vtyt_917 { get; set; }
        [Display(GroupName = "varchar")]
        public string ten_nhom_vtyt_917 { get; set; }
        [Display(GroupName = "varchar")]
        public string ma_hieu { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal? dinh_muc { get; set; }
        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }
        [Display(GroupName = "varchar")]
        public string sodk { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? ao { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? hanghoa_cnk { get; set; }
        /// <summary>
        /// nam_thau is text limited to four characters, not a number, so any arithmetic on it needs
        /// a conversion first.
        /// </summary>
        [Display(GroupName = "varchar(4)")]
        public string nam_thau { get; set; }
        [Display(GroupName = "varchar")]
        public string tt_thau { get; set; }
        /// <summary>
        /// numeric(20,6) gives 14 digits before the point and 6 after, so 12345678901234.123456 is
        /// the widest value.
        /// </summary>
        [Display(GroupName = "numeric(20,6)")]
        public decimal? t_trantt { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mathuoc_duocquocgia { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? nguonkhac { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? covid19 { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? loainguonkhac { get; set; }
        /// <summary>
        /// tienich is a non-nullable decimal, so it cannot be left unset: a fresh instance reads 0,
        /// and a stored 0 and no value look the same.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal tienich { get; set; }
        /// <summary>
        /// numeric(5,0) allows up to 99999 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal? songaytoithieu { get; set; }
    }
}
