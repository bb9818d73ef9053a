/*
 * Holds one row with mabl and tenbl text, three unsized varchar columns, the codes maloai and
 * macls, a numeric(5,0) stt and a one-digit xoa flag.
 */
#region

using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

#endregion

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbenhly
    {
        public dmbenhly()
        {
        }

        [Display(GroupName = "varchar (20)")]
        public string mabl { get; set; }

        [Display(GroupName = "varchar (255)")]
        public string tenbl { get; set; }

        /// <summary>
        /// ketluan, loidan and ghichu are bare varchar, with no length in their type text, unlike
        /// the sized columns around them.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string ketluan { get; set; }

        [Display(GroupName = "varchar")]
        public string loidan { get; set; }

        [Display(GroupName = "varchar")]
        public string ghichu { get; set; }

        [Display(GroupName = "varchar (10)")]
        public string maloai { get; set; }

        [Display(GroupName = "varchar (20)")]
        public string macls { get; set; }

        /// <summary>
        /// A whole number of up to five digits, so at most 99999.
        /// </summary>
        [Display(GroupName = "numeric(5,0)")]
        public decimal stt { get; set; }

        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
    }
}
