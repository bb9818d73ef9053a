/*
 * Declares toabacsi, a record of strings and decimals, each with a GroupName column type and no
 * logic. It shares matoa, chedoan, sinhhoat, ghichu, diengiai and ngayuong with toaphacdo. The
 * types match except for matoa, which is varchar (255) here.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class toabacsi
    {
        public toabacsi() { }
        [Display(GroupName = "varchar (20)")]
        public String manv { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String matoa { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String chedoan { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sinhhoat { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String ghichu { get; set; }
        /// <summary>
        /// numeric(2,0) allows whole values up to 99, while stt at numeric(3,0) allows up to 999.
        /// </summary>
        [Display(GroupName = "numeric(2,0)")]
        public decimal ngayuong { get; set; }
        [Display(GroupName = "numeric(32,0)")]
        public decimal idtoabs { get; set; }
        [Display(GroupName = "numeric(3,0)")]
        public decimal stt { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String diengiai { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal noitru { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal khoaduoc { get; set; }
    }
}
