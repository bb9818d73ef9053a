/*
 * Begins with the same four leading columns as dmbenhnhan and nhatkysync, then mabn, which
 * dmbenhnhan also has. The rest are visit fields: codes and names, a varchar (20) xutri, three
 * numeric(1,0) markers and three timestamps. Nothing is computed; each property maps one column,
 * with the type text in GroupName.
 */
namespace PELBETOR.Entity.selnerix
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    /// <summary>
    /// Visit record for one patient visit, with one selnerix column for each property. GroupName
    /// gives the SQL type.
    /// </summary>
    [Category("selnerix")]
    public class hoatdongkb
    {
		public hoatdongkb()
		{
		}
		
        [Display(GroupName = "varchar (20)")]
        public string mabvbh { get; set; }
		
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime syncdate { get; set; }
		
		[Display(GroupName = "numeric(1,0)")]
		public decimal xoa { get; set; }
		
		[Display(GroupName = "numeric(20,0)")]
		public decimal numoids { get; set; }
		
        [Display(GroupName = "varchar (20)")]
        public string mabn { get; set; }
		
        [Display(GroupName = "varchar (20)")]
        public string soid { get; set; }
		
        [Display(GroupName = "varchar (20)")]
        public string mapl { get; set; }
		
        [Display(GroupName = "varchar (255)")]
        public string tenck { get; set; }
		
        /// <summary>
        /// madv is varchar (255), wider than the varchar (20) used for mabn, soid and mapl.
        /// </summary>
        [Display(GroupName = "varchar (255)")]
        public string madv { get; set; }
		
        [Display(GroupName = "varchar (255)")]
        public string tendv { get; set; }
		
		/// <summary>
		/// bhyt, tinhtrang and bant each map to numeric(1,0), so a stored value must fit one digit.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal bhyt { get; set; }
		
		[Display(GroupName = "numeric(1,0)")]
		public decimal tinhtrang { get; set; }
		
        [Display(GroupName = "varchar (20)")]
        public string xutri { get; set; }
		
		[Display(GroupName = "numeric(1,0)")]
		public decimal bant { get; set; }
		
		/// <summary>
		/// ngayvv, ngayrv and ngaykb are non-nullable DateTime, so an unset value reads as
		/// DateTime.MinValue rather than null.
		/// </summary>
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime ngayvv { get; set; }
		
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime ngayrv { get; set; }
		
		[Display(GroupName = "timestamp without time zone")]
		public System.DateTime ngaykb { get; set; }
		
    }
}
