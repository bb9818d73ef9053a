/*
 * Row model of three columns: a varchar(255) id, unbounded varchar text in sql, and a timestamp
 * without time zone in ngay.
 */
using System;
using System.ComponentModel;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class upstruc
	{
		public upstruc()
		{
		}
		[Display(GroupName="varchar (255)")]
		public string id
		{
			get;
			set;
		}

		[Display(GroupName="varchar")]
		public string sql
		{
			get;
			set;
		}

		[Display(GroupName="timestamp without time zone")]
		public System.DateTime ngay
		{
			get;
			set;
		}

	}
}
