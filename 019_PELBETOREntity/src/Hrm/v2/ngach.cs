/*
 * Holds three nullable strings in the "hrm" schema: a 20-character mangach, a 255-character
 * tenngach and a 20-character loaicc.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class ngach
	{

		public ngach()
		{

		}


		/// <summary>
		/// Length 20 matches the mangach property in hopdongld.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String mangach{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String tenngach{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String loaicc{get;  set;}

	}
}
