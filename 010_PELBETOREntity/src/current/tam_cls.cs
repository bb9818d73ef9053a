/*
 * Holds two strings, macls and tencls, whose varchar GroupName gives no length. It has no
 * behaviour, and both stay null until assigned.
 */
using System.ComponentModel; 
using System.Drawing.Design; 
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.ComponentModel.DataAnnotations;

using PELBETOR.Entity; 
using PELBETOR.Common;
using System.Data.Common;

namespace PELBETOR.Entity.current
{   [Category("current")] 
	public   class tam_cls
	{
		public tam_cls()
		{
		}
		#region Model

		[Display(GroupName = "varchar")]
		public string  macls {get; set;}

		[Display(GroupName = "varchar")]
		public string  tencls {get; set;}

		#endregion Model
	}
}
