/*
 * Holds one record of amounts as nullable decimals, next to 20-character codes, a 7-character
 * thangnam and a 255-character note, with PELBETORAttribute metadata in the "hrm" schema. The
 * amount fields mostly use precision 14 with scale 0. The six bh and tienbh fields keep two
 * fractional digits, and dotluong is a single digit. No value is computed here, so thuclanh and
 * trubhnhanvien are assigned like any other property. Nothing keeps them consistent with the
 * amounts beside them.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class luonghopdong
	{

		public luonghopdong()
		{

		}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String manv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madv{get;  set;}


		/// <summary>
		/// thangnam has length 7 here, matching khoachamcongdonvi, ngaychamcong and
		/// ngaycongnhanvien.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 7)]
		public String thangnam{get;  set;}


		/// <summary>
		/// Scale 0 with precision 14 gives whole numbers up to 99,999,999,999,999. The other
		/// scale-0 amounts in this class share that range.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tienluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tienxang{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tienthemgio{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? thuclanh{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String ghichu{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madvcha{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tienuudainghe{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? tiendochai{get;  set;}


		/// <summary>
		/// Precision 1 with scale 0 holds one whole digit, from -9 to 9.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=1,numeric_scale_option=0)]
		public decimal? dotluong{get;  set;}


		/// <summary>
		/// Precision 14 with scale 2 allows values up to 999,999,999,999.99. A value of 10.5 fits,
		/// but 10.555 has one fractional digit too many. The next five properties use the same
		/// shape.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? bhxhnhanvien{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? bhytnhanvien{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? bhtnnhanvien{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? tienbhxhnv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? tienbhytnv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? tienbhtnnv{get;  set;}


		/// <summary>
		/// trubhnhanvien has scale 0, unlike the tienbh fields above. A value carried over from
		/// them, such as 175.60, has no room for its fractional part in this metadata and must be
		/// rounded or truncated first.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? trubhnhanvien{get;  set;}

	}
}
