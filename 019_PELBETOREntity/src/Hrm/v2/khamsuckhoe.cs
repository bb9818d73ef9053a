/*
 * Holds one record as nullable public properties with PELBETORAttribute metadata in the "hrm"
 * schema. It has string codes of up to 20 characters, text of up to 255, two dates, a whole-number
 * nam of four digits, and three decimals with two fractional digits. The class does no work of its
 * own and only keeps what callers assign.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class khamsuckhoe
	{

		public khamsuckhoe()
		{

		}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madot{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String noidung{get;  set;}


		/// <summary>
		/// Precision 4 with scale 0 allows whole numbers from -9999 to 9999. The nam properties in
		/// khenthuong and kyluat use the same shape.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=0)]
		public decimal? nam{get;  set;}


		/// <summary>
		/// tungay and denngay are separate values. Nothing requires one to come before the other,
		/// or either to be set.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? tungay{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? denngay{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String manv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madvcha{get;  set;}


		/// <summary>
		/// Precision 6 with scale 2 allows at most four digits before the point, up to 9999.99.
		/// chieucao, cannang and mach all share this shape.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=6,numeric_scale_option=2)]
		public decimal? chieucao{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=6,numeric_scale_option=2)]
		public decimal? cannang{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String nhommau{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=6,numeric_scale_option=2)]
		public decimal? mach{get;  set;}


		/// <summary>
		/// huyetap is stored as text of at most 20 characters, not as a decimal like mach beside
		/// it.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String huyetap{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String ketquacls{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String loaisuckhoe{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String benh{get;  set;}

	}
}
