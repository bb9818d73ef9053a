/*
 * Holds one record of a text manhom, a text tennhom of up to 500 characters, and two whole-number
 * decimals, toida and xoa.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmnhomthuchien_ha
    {
        public dmnhomthuchien_ha () { }	
        [Display(GroupName = "varchar (20)")]
        public string manhom { get; set; }
        [Display(GroupName = "varchar (500)")]
        public string tennhom { get; set; }
        /// <summary>
        /// numeric(3,0) admits whole numbers from -999 to 999; a fractional value such as 2.5 does
        /// not fit that column type.
        /// </summary>
        [Display(GroupName = "numeric(3,0)")]
        public decimal toida { get; set; }
        [Display(GroupName = "numeric(1,0)")]
        public decimal xoa { get; set; }
    }
}
