/*
 * Holds one record as nullable properties with PELBETORAttribute metadata in the "hrm" schema. It
 * has a whole-number id of 32 digits, a four-digit nam, short codes, 255-character text and three
 * dates. No property is derived from another, and nothing is validated when a value is assigned.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class kyluat
	{

		public kyluat()
		{

		}


		/// <summary>
		/// id uses the same precision 32, scale 0 shape as the id in khenthuong.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=32,numeric_scale_option=0)]
		public decimal? id{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String makl{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=0)]
		public decimal? nam{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String socv{get;  set;}


		/// <summary>
		/// nguoiky allows only 20 characters here, compared with 255 in khenthuong. A longer value
		/// taken from there exceeds this limit.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String nguoiky{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngayky{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String lydo{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String macap{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String maht{get;  set;}


		/// <summary>
		/// thoihankl is free text kept apart from ngaybd and ngaykt. The class derives none of
		/// these three values from the others.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String thoihankl{get;  set;}


		/// <summary>
		/// No ordering is kept between ngaybd and ngaykt, and either may be null.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaybd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaykt{get;  set;}

	}
}
