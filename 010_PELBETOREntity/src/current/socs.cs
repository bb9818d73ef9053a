/*
 * Holds socs_, two whole-number columns and the tam and dacap flags, matching soluutru field for
 * field apart from the first property's name. It has no behaviour.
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
	public   class socs
	{
		public socs()
		{
		}
		#region Model

		/// <summary>
		/// The underscore keeps this property from sharing the enclosing class name socs, which C#
		/// does not allow.
		/// </summary>
		[Display(GroupName = "varchar (20)")]
		public string  socs_ {get; set;}

		[Display(GroupName = "numeric(9,0)")]
		public decimal  nam {get; set;}

		/// <summary>
		/// numeric(24,0) integers fit within decimal, whose range covers about 28 significant
		/// digits.
		/// </summary>
		[Display(GroupName = "numeric(24,0)")]
		public decimal  stt {get; set;}

		[Display(GroupName = "boolean")]
		public bool  tam {get; set;}

		[Display(GroupName = "boolean")]
		public bool  dacap {get; set;}

		#endregion Model
	}
}
