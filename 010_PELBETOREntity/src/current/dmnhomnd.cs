/*
 * Holds one record of a whole-number decimal manhom, text tennhom and diengiai, a true/false admin
 * and a one-digit decimal hrm.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnhomnd
    {
        public dmnhomnd () { }	
        [Display(GroupName = "numeric(3,0)")]
        public decimal manhom { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tennhom { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /// <summary>
        /// admin is a C# bool for a boolean column, while hrm below is a numeric(1,0) decimal
        /// holding -9 to 9, so the two are not interchangeable.
        /// </summary>
        [Display(GroupName = "boolean")]
        public bool admin { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal hrm { get; set; }
    }
}
