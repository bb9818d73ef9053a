/*
 * Holds one row of the dmbenhnhan record as plain properties, each tagged through
 * Display.GroupName with the text of its column type, such as varchar(255), date, bytea or
 * timestamp without time zone. Apart from the empty constructor, the only logic is hotenbn, which
 * is computed from holot and ten and has no column type of its own. Every numeric property is
 * Nullable<decimal>, so null means an absent value rather than 0, and most are declared
 * numeric(1,0).
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmbenhnhan
    {

        public dmbenhnhan()
        {

        }

        [Display(GroupName = "varchar(20)")]
        public string mabn { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string holot { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string ten { get; set; }

        /// <summary>
        /// bytea content is carried as a byte array, which is a reference type, so a caller that
        /// changes the array after reading it changes this instance's data too.
        /// </summary>
        [Display(GroupName = "bytea")]
        public byte[] hinh { get; set; }

        [Display(GroupName = "date")]
        public Nullable<DateTime> ngaysinh { get; set; }

        [Display(GroupName = "numeric(,)")]
        public Nullable<decimal> gioitinh { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string diachi { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string dienthoai { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string cmnd { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string giayks { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string noict { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string macv { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maqg { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string manghe { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string madt { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string matg { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maxa { get; set; }

        [Display(GroupName = "varchar(200)")]
        public string ngoaikieu { get; set; }

        /// <summary>
        /// numeric(1,0) allows one digit and no fraction, so vienchuc must stay within -9 to 9; the
        /// same range holds for each numeric(1,0) property below.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> vienchuc { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> thanhthi { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string madtuong { get; set; }

        [Display(GroupName = "date")]
        public Nullable<DateTime> thamgiabh { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> xuatnt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> xoa { get; set; }

        [Display(GroupName = "varchar(10)")]
        public string maloaicb { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> ttbenhnhan { get; set; }

        [Display(GroupName = "varchar(500)")]
        public string matkhau { get; set; }

        /// <summary>
        /// timestamp without time zone keeps a date and a time of day but no offset, unlike the
        /// date columns above, which keep only the day.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public Nullable<DateTime> ngaydn { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> dadn { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> khoa { get; set; }

        [Display(GroupName = "varchar(255)")]
        public string diachinoict { get; set; }

        [Display(GroupName = "date")]
        public Nullable<DateTime> ngaycap { get; set; }

        [Display(GroupName = "varchar(256)")]
        public string noicap { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public Nullable<decimal> opc { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string maxa546 { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string mahuyen546 { get; set; }

        [Display(GroupName = "varchar(20)")]
        public string matinh546 { get; set; }

        /// <summary>
        /// Joins holot and ten with one space, e.g. "A" and "B" give "A B"; C# concatenation treats
        /// a null operand as empty, so if both are null the result is a single space. It is
        /// recomputed on every read and has no setter.
        /// </summary>
        public string hotenbn => holot + " " + ten;

        [Display(GroupName = "varchar(20)")]
        public string pay_pan { get; set; }

    }

}
