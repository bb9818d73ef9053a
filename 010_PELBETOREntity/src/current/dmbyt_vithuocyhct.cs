/*
 * Holds one row with two numeric(10,0) columns, stt and stt_nhom, a ma_vi_thuoc/ten_vi_thuoc pair,
 * a nguon_goc code and a nhom text.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_vithuocyhct
    {
        public dmbyt_vithuocyhct()
        {
        }

        [Display(GroupName = "numeric(10,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "numeric(10,0)")]
        public decimal stt_nhom { get; set; }

        [Display(GroupName = "varchar (50)")]
        public string ma_vi_thuoc { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string ten_vi_thuoc { get; set; }

        /// <summary>
        /// Sized like the code columns at 50 characters, not like the 500-character text columns.
        /// </summary>
        [Display(GroupName = "varchar (50)")]
        public string nguon_goc { get; set; }

        [Display(GroupName = "varchar (500)")]
        public string nhom { get; set; }
    }
}
