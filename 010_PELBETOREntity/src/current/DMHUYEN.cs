/*
 * Declares dmhuyen, a record of three strings with GroupName column types; its matinh has the same
 * varchar(20) type as dmtinh.matinh.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmhuyen
    {
        public dmhuyen() { }
        [Display(GroupName = "varchar(20)")]
        public string mahuyen { get; set; }
        [Display(GroupName = "varchar(255)")]
        public String tenhuyen { get; set; }
        [Display(GroupName = "varchar(20)")]
        public string matinh { get; set; }
    }
}
