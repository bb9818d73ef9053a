/*
 * Plain deandichvu row of four properties, each tagged through Display GroupName with its SQL
 * column type, with no logic.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class deandichvu
    {
		[Display(GroupName = "varchar(50)")]
		public String mabc { get; set; }
		[Display(GroupName = "varchar(50)")]
		public String maloaicls { get; set; }
		[Display(GroupName = "varchar(50)")]
		public String macls { get; set; }
		/// <summary>
		/// numeric(1,0) holds a single digit, 0 to 9, with no fraction.
		/// </summary>
		[Display(GroupName = "numeric(1,0)")]
		public decimal macdinh { get; set; }

    }
}
