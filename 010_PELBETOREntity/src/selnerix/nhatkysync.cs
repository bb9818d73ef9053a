/*
 * Describes one log row in the selnerix category. It holds the same four leading columns as
 * dmbenhnhan and hoatdongkb, then a timestamp ngaygio, tieude limited to varchar (255), and
 * noidung as varchar with no length.
 */
namespace PELBETOR.Entity.selnerix
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    [Category("selnerix")]
    public class nhatkysync
    {
		public nhatkysync()
		{
		}
		
        [Display(GroupName = "varchar (20)")]
        public string mabvbh { get; set; }
		
		/// <summary>
		/// Non-nullable, so a new instance holds DateTime.MinValue until it is assigned.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime syncdate { get; set; }
		
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		
		[Display(GroupName = "numeric(20,0)")]
		public decimal numoids { get; set; }
		
		/// <summary>
		/// ngaygio is a separate time from syncdate, which every selnerix table also carries.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime ngaygio { get; set; }
		
        [Display(GroupName = "varchar (255)")]
        public string tieude { get; set; }
		
        /// <summary>
        /// No length is given, unlike tieude, so the column type puts no size on noidung.
        /// </summary>
        [Display(GroupName = "varchar")]
        public string noidung { get; set; }
		
    }
}
