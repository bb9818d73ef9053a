/*
 * Data record in the hrm category that mixes rate and amount columns, with each property's SQL
 * type kept in its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class pccongvu 
    {
        public pccongvu() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        /// <summary>
        /// numeric(14,6) columns such as heso keep six decimal places, for example 2.340000, while
        /// the numeric(14,2) percentage columns keep two.
        /// </summary>
        [Display(GroupName= "numeric(14,6)")]
        public decimal heso { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal phantram { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal vuotkhung { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal chucvu { get; set; }
        /// <summary>
        /// luongtt and tongtien are numeric(14,0), whole amounts only.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal luongtt { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal phantrampccongvu { get; set; }
        [Display(GroupName= "numeric(14,0)")]
        public decimal tongtien { get; set; }
        /// <summary>
        /// The trailing underscore keeps this property's name apart from the enclosing class name
        /// pccongvu, since C# forbids a member named like its enclosing type.
        /// </summary>
        [Display(GroupName= "numeric(14,6)")]
        public decimal pccongvu_ { get; set; }
        /// <summary>
        /// truylanh and dotluong are numeric(1,0), a single whole digit each.
        /// </summary>
        [Display(GroupName= "numeric(1,0)")]
        public decimal truylanh { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ghichu { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal hesoluong { get; set; }
        [Display(GroupName= "numeric(4,0)")]
        public decimal sothang { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal dotluong { get; set; }
	}
}
