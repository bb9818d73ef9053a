/*
 * Holds socv_ with the tam and dacap flags and has no behaviour. The underscore exists because a
 * C# member cannot take its enclosing class's name. The flags default to false.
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
	public   class socv
	{
		public socv()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  socv_ {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
