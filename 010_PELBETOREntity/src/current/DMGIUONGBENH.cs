/*
 * Declares dmgiuongbenh, a settable record whose Display attributes give each property a Name, a
 * Description and a GroupName column-type string. The attributes also say whether UI is generated
 * for the property.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmgiuongbenh
    {
        public dmgiuongbenh()
        {
        }
        /// <summary>
        /// AutoGenerateField = false keeps Oid out of automatically generated UI, while every other
        /// property here sets it to true.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public Int64 Oid { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã giường", Description = "Mã giường bệnh theo QĐ4210", GroupName = "varchar(20)")]
        public string ma_giuong { get; set; }
        [Display(AutoGenerateField = true, Name = "Diễn giải", Description = "Diễn giải", GroupName = "varchar(255)")]
        public string diengiai { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã loại", Description = "Mã loại", GroupName = "varchar(20)")]
        public string loai { get; set; }
        [Display(AutoGenerateField = true, Name = "Mã ĐV", Description = "Mã đơn vị", GroupName = "varchar(20)")]
        public string madv { get; set; }
        /// <summary>
        /// sudung is a nullable decimal, so an unset value is null rather than 0.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Sử dụng", Description = "Sử dụng", GroupName = "numeric(1,0)")]
        public Nullable<decimal> sudung { get; set; }
    }
}
