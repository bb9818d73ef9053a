/*
 * Holds one record as seven public auto-properties with no logic: a numeric(32,0) id, three
 * varchar strings, two DateTimes labelled "date" and a one-digit numeric value.
 */
using System;
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class dicongtac 
    {
        public dicongtac()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)") ]
		public decimal id {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mact {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noict {get; set;} 

		/// <summary>
		/// Both dates start at DateTime.MinValue, and the class does not check how ngaydi and
		/// ngayve are ordered.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaydi {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngayve {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string soconglenh {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal nuocngoai {get; set;} 

    }

}
