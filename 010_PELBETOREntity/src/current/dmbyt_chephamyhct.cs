/*
 * Holds one row of a code list in which every column is text except the numeric(10,0) stt. The ma_
 * and ten_ columns come in pairs: ma_thuoc with ten_thuoc, ma_hoat_chat with ten_hoat_chat, and
 * ma_duong_dung with ten_duong_dung. Four free-text columns follow these pairs.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    /// <summary>
    /// Code list with no PELBETOR.Attributes import. Code columns take 50 characters, text columns
    /// 500, and ten_hoat_chat up to 5000.
    /// </summary>
    [Category("current")]
    public class dmbyt_chephamyhct
    {
        /// <summary>
        /// Sets nothing, so every string starts null and stt starts at 0.
        /// </summary>
        public dmbyt_chephamyhct()
        {
        }

        /// <summary>
        /// A whole number of up to ten digits, so the largest value is 9,999,999,999; an unassigned
        /// instance reads 0.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_thuoc { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_thuoc { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_hoat_chat { get; set; }

        [Display(GroupName = "varchar (5000)")]
        public string ten_hoat_chat { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_duong_dung { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_duong_dung { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ham_luong { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string dong_goi { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string hang_sx { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string nuoc_sx { get; set; }
    }
}
