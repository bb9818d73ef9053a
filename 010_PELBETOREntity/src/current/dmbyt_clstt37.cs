/*
 * Holds one row with a stt, a ma_tt37/ten_tt37 pair and gia_t03 and gia_t07 typed numeric(10,2).
 * It also has a ghichu and three further varchar (500) columns: nhom_dv, nhom and tieunhom.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_clstt37
    {
        public dmbyt_clstt37()
        {
        }

        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_tt37 { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_tt37 { get; set; }

        /// <summary>
        /// Two fractional digits are kept, so 1234567.89 fits, while any value of 100,000,000 or
        /// more exceeds the eight integer digits.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")]
        public decimal gia_t03 { get; set; }

        [Display(GroupName = "numeric(10,2)")]
        public decimal gia_t07 { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ghichu { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string nhom_dv { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string nhom { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string tieunhom { get; set; }
    }
}
