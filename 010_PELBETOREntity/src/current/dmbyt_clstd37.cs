/*
 * Holds one row of a code list. It has a stt, a ma_dich_vu code, two ma_/ten_ pairs
 * (ma_tt4350/ten_tt4350 and ma_tt37/ten_tt37) and a loaipttt code. It also has two numeric(10,2)
 * amounts, gia_t03 and gia_t07, and a ghichu.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_clstd37
    {
        public dmbyt_clstd37()
        {
        }

        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_dich_vu { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_tt4350 { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_tt4350 { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string loaipttt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_tt37 { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_tt37 { get; set; }

        /// <summary>
        /// numeric(10,2) keeps two fractional digits and eight before the point, so the largest
        /// value is 99,999,999.99; gia_t07 below has the same limit.
        /// </summary>
        [Display(GroupName = "numeric(10,2)")]
        public decimal gia_t03 { get; set; }

        [Display(GroupName = "numeric(10,2)")]
        public decimal gia_t07 { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ghichu { get; set; }
    }
}
