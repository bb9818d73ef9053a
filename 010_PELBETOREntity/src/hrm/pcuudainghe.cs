/*
 * Data record in the hrm category laid out like pccongvu, with each property's SQL column type in
 * its Display GroupName.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class pcuudainghe 
    {
        public pcuudainghe() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        /// <summary>
        /// heso, vuotkhung, chucvu, uudainghe and hesoluong are numeric(14,6) and keep six decimal
        /// places.
        /// </summary>
        [Display(GroupName= "numeric(14,6)")]
        public decimal heso { get; set; }
        /// <summary>
        /// phantram and phantramuudainghe are numeric(14,2), so a rate such as 12.5 is held as
        /// 12.50.
        /// </summary>
        [Display(GroupName= "numeric(14,2)")]
        public decimal phantram { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal vuotkhung { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal chucvu { get; set; }
        /// <summary>
        /// luongtt and tongtien are whole amounts of up to 14 digits.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal luongtt { get; set; }
        [Display(GroupName= "numeric(14,2)")]
        public decimal phantramuudainghe { get; set; }
        /// <summary>
        /// tongtien is a stored column that this class does not derive from the other properties.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal tongtien { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal uudainghe { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal truylanh { get; set; }
        [Display(GroupName= "varchar (255)")]
        public string ghichu { get; set; }
        [Display(GroupName= "numeric(14,6)")]
        public decimal hesoluong { get; set; }
        /// <summary>
        /// sothang is numeric(4,0), at most 9999, while truylanh and dotluong take one digit.
        /// </summary>
        [Display(GroupName= "numeric(4,0)")]
        public decimal sothang { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        [Display(GroupName= "numeric(1,0)")]
        public decimal dotluong { get; set; }
	}
}
