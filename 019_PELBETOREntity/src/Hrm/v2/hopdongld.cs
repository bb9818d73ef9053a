/*
 * Holds one record as public nullable properties, and each property carries PELBETORAttribute
 * metadata giving its data type and size. The strings are capped at 20 or 255 characters, and the
 * decimals have a stated precision and scale; the rest are dates. The class-level attribute puts
 * it in the "hrm" schema. Attributes are inert metadata in C#, so no length, range or ordering
 * limit is checked when a property is assigned. Those limits matter only where other code reads
 * the attributes through reflection. A new instance starts with every property null and is filled
 * by plain assignment.
 */
using System;

namespace PELBETOR.Entity.Hrm.v2{

	/// <summary>
	/// Every entity class in this namespace uses the same SchemaName value "hrm", so changing it
	/// here alone would set this class apart from the others.
	/// </summary>
	[PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
	public class hopdongld
	{

		/// <summary>
		/// The body is empty, and no property has an initializer, so every string, DateTime? and
		/// decimal? starts out null.
		/// </summary>
		public hopdongld()
		{

		}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String sohd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String mald{get;  set;}


		/// <summary>
		/// manv, madv and madvcha have length 20 here and in every other class below that declares
		/// them, so values copied between these classes meet the same length limit.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String manv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String sold{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaycapsold{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String noicapsold{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String loaihd{get;  set;}


		/// <summary>
		/// The date properties are independent. Nothing here requires ngaykt to fall after ngaybd,
		/// or ngaykttv after ngaybdtv, and any of them may stay null.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaybd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaykt{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaybdtv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaykttv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String diadiemlv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String macd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String macv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String congviec{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String thoigianlv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String dungculv{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String phuongtien{get;  set;}


		/// <summary>
		/// Length 20 matches mangach in ngach.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String mangach{get;  set;}


		/// <summary>
		/// Precision 14 with scale 6 leaves 8 digits before the decimal point, so the widest value
		/// allowed is 99,999,999.999999. A value such as 1.2345678 has a seventh fractional digit
		/// that the metadata gives no room for.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=6)]
		public decimal? heso{get;  set;}


		/// <summary>
		/// Scale 0 means whole numbers of up to 14 digits, up to 99,999,999,999,999. The C# decimal
		/// still accepts 1500.5, because nothing at assignment checks it against the metadata.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? mucluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String httraluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String mapc{get;  set;}


		/// <summary>
		/// This uses the same precision and scale as heso above; mucpc below matches mucluong.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=6)]
		public decimal? hesopc{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=0)]
		public decimal? mucpc{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String ngaytraluong{get;  set;}


		/// <summary>
		/// This property is text of up to 255 characters, whereas the same-named property in
		/// khenthuong is a DECIMAL with precision 14 and scale 0. Moving a value between the two
		/// needs an explicit conversion.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String tienthuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String nangluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String baohold{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String nghingoi{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String baohiem{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String daotao{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String thoathuan{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String chaphanh{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String boithuong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngayhl{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 255)]
		public String noilamhd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DATE)]
		public DateTime? ngaylamhd{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String mabac{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madv{get;  set;}


		/// <summary>
		/// Precision 14 with scale 2 gives 12 whole digits and 2 fractional digits. A value such as
		/// 12.5 fits, but 12.345 has one fractional digit too many. phantrampc below has the same
		/// shape.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? phantramluong{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=14,numeric_scale_option=2)]
		public decimal? phantrampc{get;  set;}


		/// <summary>
		/// Precision 1 with scale 0 allows a single whole digit, from -9 to 9, so a value of 10
		/// falls outside the metadata.
		/// </summary>
		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.DECIMAL,numeric_precision_option=1,numeric_scale_option=0)]
		public decimal? trangthai{get;  set;}


		[PELBETOR.Common.PELBETORAttribute(vdata_type=PELBETOR.Common.v_Data_type.STRING,character_maximum_length_option = 20)]
		public String madvcha{get;  set;}

	}
}
