/*
 * Plain dmdiaphuongcv546_2015 row of seven string properties, each tagged through Display
 * GroupName with its varchar column width, with no logic.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmdiaphuongcv546_2015
    {
		/// <summary>
		/// The varchar widths are annotations only; nothing in this class stops a longer string
		/// from being assigned.
		/// </summary>
		[Display(GroupName = "varchar(20)")]
		public String maxa { get; set; }
		[Display(GroupName = "varchar(500)")]
		public String tenxa { get; set; }
		[Display(GroupName = "varchar(500)")]
		public String cap { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String mahuyen { get; set; }
		[Display(GroupName = "varchar(500)")]
		public String tenhuyen { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String matinh { get; set; }
		[Display(GroupName = "varchar(500)")]
		public String tentinh { get; set; }

    }
}
