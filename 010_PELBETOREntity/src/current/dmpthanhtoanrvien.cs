/*
 * Holds one record of four text fields, mahh, tenhh, dvt and muc, and three decimal amounts:
 * soluong, dongia and thanhtien.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;

namespace PELBETOR.Entity.current
{
    [CategoryAttribute("current")]
    public class dmpthanhtoanrvien
    {
        public dmpthanhtoanrvien () { }	
        [Display(GroupName = "varchar (10)")]
        public string mahh { get; set; }
        [Display(GroupName = "varchar (100)")]
        public string tenhh { get; set; }
        [Display(GroupName = "varchar (20)")]
        public string dvt { get; set; }
        [Display(GroupName = "numeric(10,0)")]
        public decimal soluong { get; set; }
        /// <summary>
        /// numeric(10,3) gives 7 integer and 3 fractional digits, up to 9999999.999.
        /// </summary>
        [Display(GroupName = "numeric(10,3)")]
        public decimal dongia { get; set; }
        /// <summary>
        /// thanhtien is stored, not derived, and nothing here multiplies soluong by dongia, so
        /// soluong 3 and dongia 2.500 leave it at whatever was assigned.
        /// </summary>
        [Display(GroupName = "numeric(10,3)")]
        public decimal thanhtien { get; set; }
        [Display(GroupName = "varchar (2)")]
        public string muc { get; set; }
    }
}
