/*
 * Has the same five columns as soluutru with no behaviour. Here the first property is named
 * soluutru without an underscore, because only the enclosing class name soluutrungoai is
 * off-limits.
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
	public   class soluutrungoai
	{
		public soluutrungoai()
		{
		}
		#region Model

		/// <summary>
		/// Inside this class the simple name soluutru resolves to this property before the soluutru
		/// class in the same namespace. Code here that means the type must qualify it.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string  soluutru {get; set;}

		[Display(GroupName = "numeric(9,0)")]
		public decimal  nam {get; set;}

		[Display(GroupName = "numeric(24,0)")]
		public decimal  stt {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
