/*
 * Holds four nullable values in the "hrm" schema: a 7-character thangnam, two 20-character codes
 * and a single-digit khoa. It has no behaviour beyond storing them.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class khoachamcongdonvi
	{

		public khoachamcongdonvi()
		{

		}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 7)]
		public String thangnam{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madvcha{get;  set;}


		/// <summary>
		/// Precision 1 with scale 0 limits khoa to one whole digit, from -9 to 9.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=1,numeric_scale_option=0)]
		public decimal? khoa{get;  set;}

	}
}
