/*
 * Holds one wide record mixing text codes and names with decimal prices, a min/max range and many
 * single-digit settings. Each property's Display GroupName records its column type as a string.
 * DisplayAttribute performs no validation, so the lengths and precisions written there are not
 * enforced by this class. Unset decimals read 0 and unset strings read null.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnutrition
    {
        /// <summary>
        /// An explicit public parameterless constructor lets code create an empty instance and
        /// assign the properties one by one afterwards.
        /// </summary>
        public dmnutrition () { }	
        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macha { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tencls { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string dvt { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal bhyt { get; set; }
        /// <summary>
        /// numeric(20,0) admits whole numbers of up to 20 digits, which C# decimal holds exactly
        /// because it keeps about 28 significant digits.
        /// </summary>
        [Display(GroupName = "numeric(20,0)")]
        public decimal giabh { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal giadan { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal giadv { get; set; }
        /// <summary>
        /// numeric(14,6) allows 8 digits before the point and 6 after, e.g. 12345678.123456, so
        /// unlike the numeric(20,0) prices it keeps fractions.
        /// </summary>
        [Display(GroupName = "numeric(14,6)")]
        public decimal giausd { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal stt { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal mau { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string mabl { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maloai { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string kho { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string trisobt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string ketqua { get; set; }
        /// <summary>
        /// numeric(10,5) gives 5 integer and 5 fractional digits, so min and max reach 99999.99999;
        /// the class itself does not check that min is at most max.
        /// </summary>
        [Display(GroupName = "numeric(10,5)")]
        public decimal min { get; set; }
        [Display(GroupName = "numeric(10,5)")]
        public decimal max { get; set; }
        /// <summary>
        /// numeric(1,0) columns such as gioitinh hold a single whole digit, -9 to 9.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal gioitinh { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal laybo { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal sttxn { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ktcao { get; set; }
        /// <summary>
        /// numeric(2,0) allows whole numbers from -99 to 99.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal slmau { get; set; }
        [Display(GroupName = "numeric(20,0)")]
        public decimal giavon { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal sudung { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal ldanh { get; set; }
        /// <summary>
        /// numeric(3,0) allows whole numbers from -999 to 999.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal pttraituyen { get; set; }
        /// <summary>
        /// type is an ordinary identifier here, because lowercase type is not a C# keyword.
        /// </summary>
        [Display(GroupName = "numeric(1,0)")]
        public decimal type { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal mienphi { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string macls2 { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal dongy { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string maloaipt { get; set; }
    }
}
