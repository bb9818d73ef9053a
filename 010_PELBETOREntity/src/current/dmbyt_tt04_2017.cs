/*
 * Plain dmbyt_tt04_2017 row: six properties, each tagged through Display GroupName with its SQL
 * column type, and no logic.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
namespace PELBETOR.Entity.current
{
    [Category("current")]
    public class dmbyt_tt04_2017
    {
		[Display(GroupName = "varchar(20)")]
		public String stt { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String ma_vat_tu { get; set; }
		[Display(GroupName = "varchar(1000)")]
		public String tennhom { get; set; }
		[Display(GroupName = "varchar(20)")]
		public String dvt { get; set; }
		[Display(GroupName = "varchar(1000)")]
		public String ghichu { get; set; }
		/// <summary>
		/// numeric(24,2) keeps two decimals, so 1234.5 is stored as 1234.50.
		/// </summary>
		[Display(GroupName = "numeric(24,2)")]
		public decimal t_trantt { get; set; }

    }
}
