/*
 * Holds mabn, makb and theodoi as 20-character strings with no behaviour. Here theodoi allows 20
 * characters, where tamungt05 gives its theodoi only six.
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
	public   class theodoitu
	{
		public theodoitu()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  mabn {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  makb {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  theodoi {get; set;}

		#endregion Model
	}
}
