/*
 * Holds one record of nine text values, marp, tenrp, diengiai, id, stt, noitru, menu, key and
 * group1, with recorded lengths from 10 to 255 characters.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmreport
    {
        public dmreport () { }	
        [Display(GroupName = "varchar (10)")]
        public string marp { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string tenrp { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string diengiai { get; set; }
        /// <summary>
        /// id and stt are strings, not numbers, so ordering by stt as text puts "10" before "9"
        /// unless the value is padded or parsed.
        /// </summary>
        [Display(GroupName = "varchar (100)")]
        public string id { get; set; }
        [Display(GroupName = "varchar (10)")]
        public string stt { get; set; }
        [Display(GroupName = "varchar (100)")]
        public string noitru { get; set; }
        [Display(GroupName = "varchar (255)")]
        public string menu { get; set; }
        [Display(GroupName = "varchar (100)")]
        public string key { get; set; }
        [Display(GroupName = "varchar (50)")]
        public string group1 { get; set; }
    }
}
