/*
 * Declares dmtinh, a record of two strings, with matinh typed varchar(20) and tentinh typed
 * varchar(255) by GroupName.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
    [Category("current")]
    public partial class dmtinh
    {
        public dmtinh() { }
        [Display(GroupName = "varchar(20)")]
        public string matinh { get; set; }
        [Display(GroupName = "varchar(255)")]
        public String tentinh { get; set; }
    }
}
