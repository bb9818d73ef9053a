/*
 * Holds one record of counts as nullable decimals next to manv, madv, madvcha and a 7-character
 * thangnam, with PELBETORAttribute metadata in the "hrm" schema. Nearly every count uses precision
 * 4 with scale 2; only ngaytinhtienan uses precision 14 with scale 0. Several properties share a
 * stem with suffixes, such as truc, them, truccc, truc12 and truc16, each followed by thuong, nghi
 * and le variants. Every one of them is an independent value, and the class computes no totals.
 * Whatever links a stem to its suffixed parts has to come from the code that assigns them.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class ngaycongnhanvien
	{

		public ngaycongnhanvien()
		{

		}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String manv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 7)]
		public String thangnam{get;  set;}


		/// <summary>
		/// Precision 4 with scale 2 leaves two digits before the point, so values run from -99.99
		/// to 99.99. A value of 31.5 fits, but 100 is too wide, and 0.125 has a third fractional
		/// digit the scale does not allow. Every 4,2 property in this class shares this range.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? ngaylv{get;  set;}


		/// <summary>
		/// truc, trucngaythuong, trucngaynghi and trucngayle are four separate properties. If the
		/// three suffixed values are 2, 1 and 0.5, truc is still whatever was last assigned to it,
		/// not 3.5.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucngaythuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucngaynghi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucngayle{get;  set;}


		/// <summary>
		/// them, themngaythuong, themngaynghi and themngayle follow the same four-part pattern as
		/// the truc group. Each is set on its own.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? them{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? themngaythuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? themngaynghi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? themngayle{get;  set;}


		/// <summary>
		/// phep, om and hoc are plain counts with the two-fractional-digit shape, and none depends
		/// on another property.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? phep{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? om{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? hoc{get;  set;}


		/// <summary>
		/// ngayhuongluong, ngaykhongluong and ngayhuongbhxh are independent values. Nothing here
		/// derives them from the counts above or checks them against those counts.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? ngayhuongluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? ngaykhongluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? ngayhuongbhxh{get;  set;}


		/// <summary>
		/// ngaytinhtienan alone uses precision 14 with scale 0, which allows whole numbers up to 14
		/// digits. Unlike its neighbours, it has no room for a half value such as 0.5.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? ngaytinhtienan{get;  set;}


		/// <summary>
		/// madvcha uses length 20, as in the other classes that declare it.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madvcha{get;  set;}


		/// <summary>
		/// truccc and its trucccngaythuong, trucccngaynghi and trucccngayle variants repeat the
		/// truc pattern with the same 4,2 shape. None is summed from the others.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truccc{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucccngaythuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucccngaynghi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? trucccngayle{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? congtac{get;  set;}


		/// <summary>
		/// The truc12 group has the same four-part layout, and each value is assigned
		/// independently.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc12{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc12thuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc12nghi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc12le{get;  set;}


		/// <summary>
		/// The truc16 group mirrors truc12, again with four independent values of precision 4 and
		/// scale 2.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc16{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc16thuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc16nghi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? truc16le{get;  set;}


		/// <summary>
		/// ratruc, nghibu and conom close the class with the same 4,2 shape. No value elsewhere in
		/// the class is derived from them.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? ratruc{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? nghibu{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=4,numeric_scale_option=2)]
		public decimal? conom{get;  set;}

	}
}
