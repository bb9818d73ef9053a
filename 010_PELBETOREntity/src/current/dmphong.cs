/*
 * Row model of a room row. Each Display GroupName records its SQL type: codes and names as
 * varchar, counts and flags as numeric mapped to decimal, and ngay_stt as a date column.
 */
using System;
using System.ComponentModel;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class dmphong
	{
		public dmphong()
		{
		}
		[Display(GroupName="varchar(20)")]
		public string maphong
		{
			get;
			set;
		}

		[Display(GroupName="varchar(255)")]
		public string tenphong
		{
			get;
			set;
		}

		[Display(GroupName="numeric(4,0)")]
		public decimal succhua
		{
			get;
			set;
		}

		[Display(GroupName="varchar(20)")]
		public string madv
		{
			get;
			set;
		}

		[Display(GroupName="varchar(1)")]
		public string loai
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal noingoai
		{
			get;
			set;
		}

		/// <summary>
		/// numeric(14,0) allows up to fourteen whole digits, far more than the numeric(4,0) succhua
		/// above.
		/// </summary>
		[Display(GroupName="numeric(14,0)")]
		public decimal succhuant
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal dichvu
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal capcuu
		{
			get;
			set;
		}

		[Display(GroupName="numeric(3,0)")]
		public decimal sophong
		{
			get;
			set;
		}

		[Display(GroupName="numeric(3,0)")]
		public decimal loaphat
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal xoa
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal thannhantao
		{
			get;
			set;
		}

		[Display(GroupName="varchar(50)")]
		public string loaiphong
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal khoakb
		{
			get;
			set;
		}

		[Display(GroupName="varchar(50)")]
		public string mack
		{
			get;
			set;
		}

		/// <summary>
		/// stt is unbounded varchar and is paired with the date column ngay_stt below.
		/// </summary>
		[Display(GroupName="varchar")]
		public string stt
		{
			get;
			set;
		}

		/// <summary>
		/// The column type is date while the property is DateTime, so only the date part has a
		/// column to go into.
		/// </summary>
		[Display(GroupName="date")]
		public System.DateTime ngay_stt
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal loai_bc_giaoban
		{
			get;
			set;
		}

		[Display(GroupName="numeric(1,0)")]
		public decimal opc
		{
			get;
			set;
		}

	}
}
