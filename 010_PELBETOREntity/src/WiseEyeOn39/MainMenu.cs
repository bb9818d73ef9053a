/*
 * Holds one row of the public MainMenu table: a menu id, code and description plus RelationID,
 * LevelID and ImageID. All the numeric columns are held as decimal.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace PELBETOR.Entity.WiseEyeOn39
{
	/// <summary>
	/// Object Entity for table [public.MainMenu]
	/// </summary>
	[Category("public")]
	public class MainMenu
	{
		#region Constructor        
		/// <summary>
		/// Default Contructor
		/// </summary>
		public MainMenu() { }
		#endregion

		#region Public Properties

		[Display(GroupName = "numeric(32,0)")]
		public decimal MenuID { get; set; }		

		[Display(GroupName = "varchar (20)")]
		public string MenuCode { get; set; }		

		[Display(GroupName = "varchar (50)")]
		public string MenuDescription { get; set; }		

		/// <summary>
		/// RelationID is a plain decimal and this class holds no reference to another MainMenu
		/// object, so any link by id must be resolved by the caller.
		/// </summary>
		[Display(GroupName = "numeric(32,0)")]
		public decimal RelationID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal LevelID { get; set; }		

		[Display(GroupName = "numeric(32,0)")]
		public decimal ImageID { get; set; }		
		#endregion
	}
}
