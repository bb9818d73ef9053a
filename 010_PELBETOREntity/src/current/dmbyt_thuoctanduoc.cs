/*
 * Holds one row of a code list laid out like dmbyt_chephamyhct, with the same ma_/ten_ pairs and
 * free-text columns. Here ten_hoat_chat is sized varchar (500) rather than 5000. An extra
 * ten_hoat_chat_dk column of the same size follows it.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_thuoctanduoc
    {
        public dmbyt_thuoctanduoc()
        {
        }

        /// <summary>
        /// numeric(10,0), so up to ten digits and no fraction.
        /// </summary>
        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_thuoc { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_thuoc { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_hoat_chat { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_hoat_chat { get; set; }

        /// <summary>
        /// Sits between ten_hoat_chat and ma_duong_dung; its 500-character limit matches the other
        /// text columns here.
        /// </summary>
        [Display(GroupName = "varchar (500)")]
        public string ten_hoat_chat_dk { get; set; }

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
