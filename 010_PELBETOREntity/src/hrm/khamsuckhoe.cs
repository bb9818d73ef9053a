/*
 * Holds one record as sixteen public auto-properties with no logic: ten strings, four decimals and
 * two DateTimes. Each property is tagged with a SQL-style column type in its Display GroupName.
 * Unlike danhgiacongchuc and daotao, it has no id property.
 */
using System;
using PELBETOR;

namespace PELBETOR.Entity.hrm
{
	[System.ComponentModel.Category("hrm")]
    public class khamsuckhoe 
    {
        public khamsuckhoe()
        {
        }

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madot {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string noidung {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(4,0)") ]
		public decimal nam {get; set;} 

		/// <summary>
		/// tungay and denngay start at DateTime.MinValue. Nothing in the class keeps denngay on or
		/// after tungay.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime tungay {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "date") ]
		public System.DateTime denngay {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string manv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madv {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string madvcha {get; set;} 

		/// <summary>
		/// numeric(6,2) fits four integer digits and two decimals, so 165.50 fits but 12345.0 does
		/// not. cannang and mach share this form.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)") ]
		public decimal chieucao {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)") ]
		public decimal cannang {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string nhommau {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "numeric(6,2)") ]
		public decimal mach {get; set;} 

		/// <summary>
		/// huyetap is held as varchar(20) text rather than a number, so it is neither parsed nor
		/// range-checked here.
		/// </summary>
		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string huyetap {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string ketquacls {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (20)") ]
		public string loaisuckhoe {get; set;} 

		[System.ComponentModel.DataAnnotations.Display(GroupName = "varchar (255)") ]
		public string benh {get; set;} 

    }

}
