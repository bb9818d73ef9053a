/*
 * Data class for one row: Key marks mamay as the identifying property, and Display supplies field
 * labels, descriptions and the SQL column type in GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmmamay
    {
        public dmmamay() { }

        /// <summary>
        /// AutoGenerateField false keeps Oid out of fields generated from the Display metadata,
        /// while the four text properties opt in.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Int64 Oid { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã máy", Description = "Mã máy nội bộ", GroupName = "varchar")]
        [Key]
        public string mamay { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên máy", Description = "Tên máy", GroupName = "varchar(255)")]
        public string tenmay { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã máy BYT (XML4)", Description = "Mã máy BYT qui định xuất trong XML4", GroupName = "varchar(255)")]
        public string mamay_byt { get; set; }

        [Display(AutoGenerateField = true, Name = "Kho CLS", Description = "Mã kho cận lâm sàng", GroupName = "varchar(4)")]
        public string khocls { get; set; }

    }
}
