/*
 * Pairs a 20-character mabn with the tam and dacap flags. The same flag pair appears in sobangoai,
 * socs, socv, sokb and the soluutru classes. The class carries no logic, and the flags default to
 * false.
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
	public   class sobn
	{
		public sobn()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  mabn {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
