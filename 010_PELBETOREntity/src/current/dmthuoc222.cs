/*
 * Holds one wide record of mostly text fields, plus single-digit decimals, a three-digit dachat, a
 * fractional dongia and a timestamp ngayxoa. Every property is a plain auto-property with no
 * logic, so values are kept exactly as assigned, and any limit written in a GroupName is left to
 * whatever reads the attribute. Unset strings read null, decimals read 0 and ngayxoa reads
 * DateTime.MinValue.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmthuoc222
    {
        public dmthuoc222 () { }	
        [Display(GroupName = "varchar (20)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenhh { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenhc { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenhcp { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string dvt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string quicachdg { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string khoql { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string manpp { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nhasx { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string nuocsx { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string taikhoan { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string tenmay { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
        /// <summary>
        /// ngayxoa is a non-nullable DateTime, so a record without a value reads DateTime.MinValue
        /// rather than null.
        /// </summary>
        [Display(GroupName = "timestamp without time zone")]
        public DateTime ngayxoa { get; set; }
        /// <summary>
        /// noingoai and theodon hold at most one character yet are strings, so null, empty and a
        /// one-character value are three distinct states.
        /// </summary>
        [Display(GroupName = "varchar (1)")]
        public string noingoai { get; set; }
        [Display(GroupName = "varchar (1)")]
        public string theodon { get; set; }
        /// <summary>
        /// mahhthau allows 255 characters, far more than the 20 recorded for mahh.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string mahhthau { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal thuocsd { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal thuock { get; set; }
        /// <summary>
        /// numeric(3,0) admits whole numbers from -999 to 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal dachat { get; set; }
        /// <summary>
        /// numeric(24,6) gives 18 integer and 6 fractional digits, e.g. 123456789012345678.123456,
        /// which decimal holds exactly within its roughly 28 significant digits.
        /// </summary>
        [Display(GroupName = "numeric(24,6)")]
        public decimal dongia { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }
    }
}
