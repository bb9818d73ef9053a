/*
 * Wide hrm data record of day counts keyed by the manv, madv and thangnam strings, with each
 * property's SQL column type in its Display GroupName. Most counts are numeric(4,2), decimals with
 * two places, while ngaytinhtienan is numeric(14,0). The three keys plus madvcha are varchar.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.hrm
{
    [Category("hrm")]
    public class ngaycongnhanvien 
    {
        public ngaycongnhanvien() { }

        [Display(GroupName= "varchar (20)")]
        public string manv { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madv { get; set; }
        [Display(GroupName= "varchar (7)")]
        public string thangnam { get; set; }
        /// <summary>
        /// numeric(4,2) allows four digits with two after the point, so the largest value is 99.99
        /// and a value such as 21.5 is stored as 21.50.
        /// </summary>
        [Display(GroupName= "numeric(4,2)")]
        public decimal ngaylv { get; set; }
        /// <summary>
        /// Nothing in this class ties truc to its three split columns for ngaythuong, ngaynghi and
        /// ngayle, so any total across them must be kept by whatever code fills the record.
        /// </summary>
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucngaythuong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucngaynghi { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucngayle { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal them { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal themngaythuong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal themngaynghi { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal themngayle { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal phep { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal om { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal hoc { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal ngayhuongluong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal ngaykhongluong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal ngayhuongbhxh { get; set; }
        /// <summary>
        /// ngaytinhtienan breaks the pattern with numeric(14,0): whole numbers only, up to 14
        /// digits.
        /// </summary>
        [Display(GroupName= "numeric(14,0)")]
        public decimal ngaytinhtienan { get; set; }
        [Display(GroupName= "varchar (20)")]
        public string madvcha { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truccc { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucccngaythuong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucccngaynghi { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal trucccngayle { get; set; }
        /// <summary>
        /// The truc12 and truc16 groups follow the same four-column layout as truc and truccc, and
        /// all of them are numeric(4,2).
        /// </summary>
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc12 { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc12thuong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc12nghi { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc12le { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc16 { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc16thuong { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc16nghi { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal truc16le { get; set; }
        /// <summary>
        /// The last three counts share the 99.99 ceiling of numeric(4,2), and each decimal is 0
        /// when left unset.
        /// </summary>
        [Display(GroupName= "numeric(4,2)")]
        public decimal ratruc { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal nghibu { get; set; }
        [Display(GroupName= "numeric(4,2)")]
        public decimal conom { get; set; }
	}
}
