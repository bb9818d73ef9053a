/*
 * Has the same three-property shape as sobn, with makb in place of mabn. The string starts null
 * and both flags false, since the constructor assigns nothing.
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
	public   class sokb
	{
		public sokb()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  makb {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
