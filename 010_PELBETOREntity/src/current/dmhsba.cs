/*
 * Row model with a code and a name. Each Display GroupName holds the column's SQL type text.
 */
using System.ComponentModel;
using PELBETOR.Common;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Entity.current
{
	[Category("current")]
	public class dmhsba
	{
		public dmhsba()
		{
		}
		[Display(GroupName="varchar(20)")]
		public string mahsba
		{
			get;
			set;
		}

		[Display(GroupName="varchar(255)")]
		public string tenhsba
		{
			get;
			set;
		}

	}
}
