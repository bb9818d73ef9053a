/*
 * Describes a weekly schedule template for one unit in the danhmuc schema. madonvi names the unit
 * and stt gives the sort order. Seven string codes, t2 through tcn, give the attendance type for
 * each weekday named in the field descriptions. PELBETORAttribute on each stored property records
 * its column type, size and description. tendonvi carries no such attribute and is computed on
 * every read from the shared Rule.Dsdonvi list.
 */
using System.Linq;
using PELBETOR.Common;
using PELBETOR.Common.Gas;
using PELBETOR.Entity.current;

namespace PELBETOR.Entity.WiseEyeOn39.Chamcong
{
	[PELBETORAttributeOfClass(SchemaName = "danhmuc")]
	public class lichtrucmau
	{
		public long oid { get; set; }
		
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						column_default = "", field_description = "Mã đơn vị trực")]
		public string madonvi { get; set; }
		
		/// <summary>
		/// Matches madv against madonvi ignoring case and returns tendv of the first match. Returns
		/// an empty string when Rule.Dsdonvi is null or no unit matches. The value is recomputed on
		/// each read, so it follows later changes to madonvi or Rule.Dsdonvi.
		/// </summary>
		public string tendonvi
		{
			get {
				if(Rule.Dsdonvi.IsNotNull())
				{
					var ds = Rule.Dsdonvi.Where(x => x.madv.EqualsIgnoreCase(madonvi));
					if (ds.IsNotNullAndAny())
						return ds.First().tendv;
					
				}
				return "";
			}
		}

		/// <summary>
		/// Precision 3 and scale 0 allow whole numbers only, up to 999 in magnitude.
		/// </summary>
		[PELBETORAttribute(vdata_type = v_Data_type.NumericNull, numeric_precision_option = 3, numeric_scale_option = 0,
						field_description = "Số thứ tự sắp xếp")]
		public decimal? stt	{ get; set; }		
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ hai)")]
		public string t2_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ ba)")]
		public string t3_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ tư)")]
		public string t4_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ năm)")]
		public string t5_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ sáu)")]
		public string t6_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ bảy)")]
		public string t7_maloaichamcong { get; set; }
		[PELBETORAttribute(vdata_type = v_Data_type.VarCharNull, character_maximum_length_option = 10,
						field_description = "Mã loại chấm công (thứ chủ nhật)")]
		public string tcn_maloaichamcong { get; set; }			
		[PELBETORAttribute(vdata_type = v_Data_type.BooleanNull,						
						field_description = "Quyền admin")]
		public bool? isusebyadmin	{ get; set; }		
	}
}
