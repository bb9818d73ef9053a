/*
 * Defines a plain data record tagged "current" whose auto-properties carry their column type text
 * in Display's GroupName. Every numeric member is decimal?, so an unset value reads null rather
 * than 0, and no member depends on another.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdonvi
    {
         /// <summary>
         /// The empty constructor leaves every property at null.
         /// </summary>
         public dmdonvi()
		{ }
        [Display(GroupName = "varchar(20)")]
        public string madv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string tendv { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string diachi { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string dienthoai { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string fax { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string mathue { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string nguoidd { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string dienthoaidd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? baocao { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string vietngan { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal? loaidv { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? trangthai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? khoaduoc { get; set; }
        /// <summary>
        /// varchar(1) holds a single character, while the string property itself accepts any
        /// length.
        /// </summary>
        [Display(GroupName = "varchar(1)")]
        public string dieutri { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string khocp { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? cc { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? khuvucdacbiet { get; set; }
        /// <summary>
        /// numeric(6,0) allows whole numbers up to 999999 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(6,0)")]
        public decimal? stt_hrm { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string madvcha { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? xoa { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? dutru { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ma_medisoft { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? dichvu { get; set; }
        /// <summary>
        /// numeric(4,0) caps songay at 9999 in magnitude.
        /// </summary>
        [Display(GroupName = "numeric(4,0)")]
        public decimal? songay { get; set; }
        /// <summary>
        /// dinhmuc is the one member with a fractional scale, numeric(16,2): up to 14 digits before
        /// the point and 2 after, e.g. 12345678901234.56.
        /// </summary>
        [Display(GroupName = "numeric(16,2)")]
        public decimal? dinhmuc { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? dvyc { get; set; }
        [Display(GroupName = "varchar(255)")]
        public string ma_khoa_cv2348 { get; set; }
        /// <summary>
        /// numeric(10,0) reaches 9999999999, beyond int's range but well within decimal's.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal? id_syt_hcm { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal? khoakb { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string manv_truongkhoa { get; set; }
    }
}
