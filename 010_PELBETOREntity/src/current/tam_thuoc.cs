/*
 * Pairs mathuoc and tenthuoc, two varchar strings with no length, in the same two-field shape as
 * tam_cls. It has no behaviour, and both start null.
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
	public   class tam_thuoc
	{
		public tam_thuoc()
		{
		}
		#region Model

		[Display(GroupName = "varchar")]
		public string  mathuoc {get; set;}

		[Display(GroupName = "varchar")]
		public string  tenthuoc {get; set;}

		#endregion Model
	}
}
