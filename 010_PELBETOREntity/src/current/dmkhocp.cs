/*
 * Row model of a storage or department row. Each Display GroupName records the column's SQL type.
 * The numeric(n,0) columns map to decimal and carry flags or small counts.
 */
using System;
using System.ComponentModel;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class dmkhocp
	{
		public dmkhocp()
		{
		}

		[Display(GroupName="varchar(20)")]
		public string khocp
		{
			get;
			set;
		}

		[Display(GroupName="varchar(255)")]
		public string diengiai
		{
			get;
			set;
		}

		/// <summary>
		/// numeric(1,0) holds a single digit, so values run from -9 to 9. The same limit applies to
		/// the other one-digit columns here.
		/// </summary>
		[Display(GroupName="numeric(1,0)")]
		public decimal loai
		{
			get;
			set;
		}

		[Display(GroupName="varchar(20)")]
		public string khocpc
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal noitru
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal dongy
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal khoaduoc
		{
			get;
			set;
		}

		/// <summary>
		/// numeric(3,0), so this one column allows up to three digits.
		/// </summary>
		[Display(GroupName="numeric(3,0)")]
		public decimal vtyt
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal khoa
		{
			get;
			set;
		}

		[Display(GroupName="timestamp without time zone")]
		public System.DateTime ngaygio
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal nhiemkhuan
		{
			get;
			set;
		}

		[Display(GroupName="varchar(20)")]
		public string madv_qlcnk
		{
			get;
			set;
		}

	}
}
