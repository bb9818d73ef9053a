/*
 * Describes one day through nullable values in the "hrm" schema. It has text ngay and thangnam, a
 * DateTime? ngaythang, a four-character thu and two single-digit decimals. The class keeps none of
 * these consistent with one another.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class ngaychamcong
	{

		public ngaychamcong()
		{

		}


		/// <summary>
		/// ngay and thangnam are at most 2 and 7 characters and are stored apart from ngaythang, so
		/// setting one does not update the others.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 2)]
		public String ngay{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 7)]
		public String thangnam{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaythang{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 4)]
		public String thu{get;  set;}


		/// <summary>
		/// le and ngaynghi both use precision 1 with scale 0, which allows one whole digit from -9
		/// to 9.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=1,numeric_scale_option=0)]
		public decimal? le{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=1,numeric_scale_option=0)]
		public decimal? ngaynghi{get;  set;}

	}
}
