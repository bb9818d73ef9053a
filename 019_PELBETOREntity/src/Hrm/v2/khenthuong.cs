/*
 * Stores one record as nullable properties with PELBETORAttribute type metadata in the "hrm"
 * schema. It includes a whole-number id of up to 32 digits, 20-character codes, a date, a
 * whole-number amount of 14 digits, and 255-character text. Nothing is computed or checked here.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class khenthuong
	{

		public khenthuong()
		{

		}


		/// <summary>
		/// Precision 32 with scale 0 describes whole numbers with no fractional part.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=32,numeric_scale_option=0)]
		public decimal? id{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String makt{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=0)]
		public decimal? nam{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String socv{get;  set;}


		/// <summary>
		/// nguoiky allows 255 characters here, whereas the kyluat property of the same name allows
		/// only 20.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String nguoiky{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngayky{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String maht{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madh{get;  set;}


		/// <summary>
		/// This is a DECIMAL with scale 0, whereas hopdongld declares tienthuong as a 255-character
		/// string.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tienthuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String noidung{get;  set;}

	}
}
