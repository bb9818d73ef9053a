/*
 * Starts with the four columns mabvbh, syncdate, xoa and numoids, which hoatdongkb and nhatkysync
 * also begin with. These are followed by mabn, the name split into holot and ten, ngaysinh,
 * gioitinh and diachi. All value-type properties are non-nullable, so unset dates read as
 * DateTime.MinValue and unset numbers as 0.
 */
namespace PELBETOR.Entity.selnerix
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Patient record kept in the selnerix schema. GroupName holds the database column type, not a UI
    /// group.
    /// </summary>
    [Category("selnerix")]
    public class dmbenhnhan
    {
		public dmbenhnhan()
		{
		}
		
        [Display(GroupName = "varchar (20)")]
        public string mabvbh { get; set; }
		
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime syncdate { get; set; }
		
		/// <summary>
		/// numeric(1,0) holds one digit, -9 to 9, although the property itself is a full decimal.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		
		[Display(GroupName = "numeric(20,0)")]
		public decimal numoids { get; set; }
		
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
		
        [Display(GroupName = "varchar (255)")]
        public string holot { get; set; }
		
        [Display(GroupName = "varchar (255)")]
        public string ten { get; set; }
		
        /// <summary>
        /// Mapped to the date type, which stores no time of day.
        /// </summary>
        [Display(GroupName = "date")]
        public System.DateTime ngaysinh { get; set; }
		
		[Display(GroupName = "numeric(1,0)")]
		public decimal gioitinh { get; set; }
		
        /// <summary>
        /// varchar with no length, unlike the other string columns here.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string diachi { get; set; }
		
    }
}
