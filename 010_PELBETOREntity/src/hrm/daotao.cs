/*
 * Holds one record as eighteen public auto-properties with no behaviour: twelve strings, four
 * decimals and two DateTimes. The Display GroupName on each property holds a SQL-style column
 * type, and Category tags the class with "hrm". Several string properties have the same names as
 * key properties of list classes in this namespace: manoidung in dmnoidungdaotao, maht in
 * dmhinhthucdaotao, math in dmthoihandaotao, mahe in dmhedaotao, maql in dmquanlynhanuoc, mact in
 * dmchinhtri and trangthai in dmtrangthaidaotao.
 */
using System;
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class daotao 
    {
        public daotao()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madt {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal nam {get; set;} 

		/// <summary>
		/// ngaybd and ngaykt are non-nullable, so an unset value reads as DateTime.MinValue rather
		/// than null. The "date" label names a date-only column, but the property keeps any time of
		/// day assigned to it.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaybd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime ngaykt {get; set;} 

		/// <summary>
		/// numeric(1,0) fits a single digit, -9 to 9, and a new instance holds 0.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(1,0)") ]
		public decimal nuocngoai {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string manoidung {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mack {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noidung {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noidaotao {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maht {get; set;} 

		/// <summary>
		/// numeric(14,0) fits whole values up to 99999999999999.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(14,0)") ]
		public decimal kinhphi {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mact {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string maql {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string matd {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string math {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(32,0)") ]
		public decimal id {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string mahe {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string trangthai {get; set;} 

    }

}
