/*
 * Data record of a date, a 255-character text and a 7-character thangnam, each typed in its
 * Display GroupName; ngayle is DateTime.MinValue when unset.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class ngayletet 
    {
        public ngayletet() { }

        [Display(GroupName= "date")]
        public DateTime ngayle { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string diengiai { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
	}
}
