/*
 * Declares toaphacdo, a record of six strings and one decimal with GroupName column types. Its
 * matoa is varchar (20), so a code longer than 20 characters fits toabacsi.matoa but not this one.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class toaphacdo
    {
        public toaphacdo() { }
        [Display(GroupName = "varchar (20)")]
        public String matoa { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String tentoa { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String diengiai { get; set; }
        [Display(GroupName = "numeric(2,0)")]
        public decimal ngayuong { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String chedoan { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String sinhhoat { get; set; }
        [Display(GroupName = "varchar (255)")]
        public String ghichu { get; set; }
    }
}
