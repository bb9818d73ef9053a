/*
 * Declares dmxa, a record of five strings with GroupName column types. Its mahuyen matches the
 * varchar(20) mahuyen of dmhuyen, and ma_medisoft is limited to varchar(10).
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmxa
    {
        public dmxa() { }
        [Display(GroupName = "varchar(20)")]
        public string maxa { get; set; }
        [Display(GroupName = "varchar(255)")]
        public String tenxa { get; set; }
        [Display(GroupName = "varchar(20)")]
        public String viettat { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string mahuyen { get; set; }
        [Display(GroupName = "varchar(10)")]
        public string ma_medisoft { get; set; }
    }
}
