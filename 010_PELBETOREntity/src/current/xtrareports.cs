/*
 * Row model of a stored report entry: a report name of up to 500 characters, a description, two
 * machine-name columns, module, kind, noid and unbounded xmlreport text.
 */
using System.ComponentModel;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class xtrareports
	{
		public xtrareports()
		{
		}

		[Display(GroupName="varchar (500)")]
		public string reports
		{
			get;
			set;
		}

		[Display(GroupName="varchar (255)")]
		public string diengiai
		{
			get;
			set;
		}

		[Display(GroupName="varchar (100)")]
		public string tenmay
		{
			get;
			set;
		}

		[Display(GroupName="varchar (100)")]
		public string tenmayw
		{
			get;
			set;

		}

		[Display(GroupName="varchar")]
		public string module
		{
			get;
			set;
		}


		[Display(GroupName="varchar")]
		public string loai
		{
			get;
			set;
		}

		/// <summary>
		/// numeric(20,6) allows 14 whole digits and 6 decimals. C# decimal holds that range without
		/// loss.
		/// </summary>
		[Display(GroupName="numeric(20,6)")]
		public decimal noid
		{
			get;
			set;

		}

		[Display(GroupName="varchar")]
		public string xmlreport
		{
			get;
			set;
		}

	}
}
