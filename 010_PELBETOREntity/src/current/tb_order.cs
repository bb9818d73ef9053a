/*
 * Flat record of fourteen properties with no behaviour. Most strings are capped at 255 characters,
 * diachi and ghichu have no length, and two bool flags default to false.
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
	public   class tb_order
	{
		public tb_order()
		{
		}
		#region Model

		[Display(GroupName = "varchar (20)")]
		public string  id {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  tenphongkham {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  loai {get; set;}

		/// <summary>
		/// numeric(20,0) permits twenty-digit whole numbers, which still fit within decimal's range
		/// of about 28 digits.
		/// </summary>
		[Display(GroupName = "numeric(20,0)")]
		public decimal  stt {get; set;}

		[Display(GroupName = "varchar (20)")]
		public string  mabn {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  tenbn {get; set;}

		[Display(GroupName = "varchar")]
		public string  diachi {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  cmnd {get; set;}

		[Display(GroupName = "varchar (50)")]
		public string  gioitinh {get; set;}

		/// <summary>
		/// tuoi is a string of up to 255 characters, so nothing here holds it to a numeric value.
		/// </summary>
		[Display(GroupName = "varchar (255)")]
		public string  tuoi {get; set;}

		[Display(GroupName = "varchar (255)")]
		public string  sobhyt {get; set;}

		/// <summary>
		/// uutien and capnhat are non-nullable bools, so an unset value reads as false.
		/// </summary>
		[Display(GroupName = "boolean")]
		public bool  uutien {get; set;}

		[Display(GroupName = "boolean")]
		public bool  capnhat {get; set;}

		[Display(GroupName = "varchar")]
		public string  ghichu {get; set;}

		#endregion Model
	}
}
