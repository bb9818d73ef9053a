/*
 * Describes a goods catalogue item in the danhmuc category, keyed by mahh through the Key
 * attribute. The six descriptive strings start as empty strings rather than null, while manhacc
 * starts as null. On each Display attribute, GroupName holds the column type text, such as varchar
 * (25).
 */
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.rr_sale.danhmuc
{
    [System.ComponentModel.Category("danhmuc")]
    public class hanghoa
    {
		[Key]
		[Display(Name = "Mã số", GroupName = "varchar (25)", Description = "Mã số hàng hóa")]
		public string mahh { set; get; } = "";

		[Display(Name = "Tên hàng hóa", GroupName = "varchar (255)", Description = "Tên hàng hóa")]
		public string tenhh { set; get; } = "";
		[Display(Name = "ĐVT", GroupName = "varchar (25)", Description = "Mã đơn vị tính")]
		public string dvt { set; get; } = "";
		[Display(Name = "Mã nhóm", GroupName = "varchar (25)", Description = "Mã nhóm hàng hóa")]
		public string manhom { set; get; } = "";
		[Display(Name = "Mã ngành", GroupName = "varchar (25)", Description = "Mã ngành hàng hóa")]
		public string manganh { set; get; } = "";
		[Display(Name = "Nước SX", GroupName = "varchar (25)", Description = "Mã nước sản xuất")]
		public string maquocgia { set; get; } = "";

		public hanghoa() { }
        

        /// <summary>
        /// Oid is a long kept alongside the mahh key and carries no Display attribute.
        /// </summary>
        public long Oid { get; set; }

        [Display(AutoGenerateField = true, Name = "Mã nhà CC", Description = "Mã nhà cung cấp", GroupName = "varchar(20)")]
        public string manhacc { get; set; }
    }
}
