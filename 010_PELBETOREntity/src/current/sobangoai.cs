/*
 * Has the same shape as the first three members of soba: one varchar maba with no length, then the
 * tam and dacap flags. It has no behaviour, and both flags start false.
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
	public   class sobangoai
	{
		public sobangoai()
		{
		}
		#region Model

		[Display(GroupName = "varchar")]
		public string  maba {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
