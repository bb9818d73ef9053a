/*
 * Describes one attendance type (chấm công) and its clock windows, and is stored in the "danhmuc"
 * schema according to its attributes. Each time property keeps only the time of day: its setter
 * sends the value through GetGio, which moves it onto a fixed day. Rule later joins that time with
 * a real date to build a detailed duty row. The enum-typed vLoaiChamcong is a view over the stored
 * v_LoaiChamcong string. The list optionratrucs is a view over the JSON text in optionratrucs_str,
 * and that text changes only through Setoptionratrucs or a parse that fails.
 */
namespace PELBETOR.Entity.WiseEyeOn39.Chamcong
{
    using PELBETOR.Common;
    using PELBETOR.Common.Gas;
    using System;
    using System.Collections.Generic;

    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class dmloaichamcong
    {
        public long oid { get; set; }

        /// <summary>
        /// Rule.Dicloaichamcong uses this code as its dictionary key, so it must be unique and
        /// non-null across the loaded list.
        /// </summary>
        [PELBETOR(IsEmpty = false, IsPrimaryKey = true, vdata_type = v_Data_type.Text, character_maximum_length_option = 10, column_default = "", field_description = "Mã đơn vị tính")]
        public string maloai { get; set; }

        [PELBETOR(IsEmpty = false, vdata_type = v_Data_type.Text, character_maximum_length_option = 255)]
        public string diengiai { get; set; }

        /// <summary>
        /// Holds the enum member name as text; it is read and written through vLoaiChamcong.
        /// </summary>
        [PELBETOR(IsEmpty = false, vdata_type = v_Data_type.Text, character_maximum_length_option = 20, field_description = "Loại chấm công (thường hoặc trực)")]
        public string v_LoaiChamcong { get; set; } = "";

        [PELBETOR(IsEmpty = false, vdata_type = v_Data_type.Text, character_maximum_length_option = 10, field_description = "Ký hiệu chấm công")]
        public string kyhieuchamcong { get; set; }

        /// <summary>
        /// Backing field that holds only a time of day, as does each timestamp field below; the
        /// date part carries no meaning.
        /// </summary>
        private DateTime? fgiovao_bd = null;

        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giovao_bd
        {
            get
            {
                return fgiovao_bd;
            }
            set
            {
                fgiovao_bd = GetGio(value);
            }
        }
        private DateTime? fgiovao_bc = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giovao_bc
        {
            get
            {
                return fgiovao_bc;
            }
            set
            {
                fgiovao_bc = GetGio(value);
            }
        }
        private DateTime? fgiovao_kt = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giovao_kt
        {
            get
            {
                return fgiovao_kt;
            }
            set
            {
                fgiovao_kt = GetGio(value);
            }
        }
        private DateTime? fgiora_bd = null;

        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giora_bd
        {
            get
            {
                return fgiora_bd;
            }
            set
            {
                fgiora_bd = GetGio(value);
            }
        }
        private DateTime? fgiora_bc = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giora_bc
        {
            get
            {
                return fgiora_bc;
            }
            set
            {
                fgiora_bc = GetGio(value);
            }
        }
        private DateTime? fgiora_kt = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? giora_kt
        {
            get
            {
                return fgiora_kt;
            }
            set
            {
                fgiora_kt = GetGio(value);
            }
        }
        /// <summary>
        /// When true, Rule.CreateLichtrucchitiet places the out and duty-exit windows on the day
        /// after the duty date.
        /// </summary>
        [PELBETOR(vdata_type = v_Data_type.Bool)]
        public bool? isgiorakhacngay { get; set; }

        [PELBETOR(vdata_type = v_Data_type.Bool)]
        public bool? isratruc { get; set; }

        private DateTime? fratruc_bd = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? ratruc_bd
        {
            get
            {
                return fratruc_bd;
            }
            set
            {
                fratruc_bd = GetGio(value);
            }
        }
        private DateTime? fratruc_kt = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? ratruc_kt
        {
            get
            {
                return fratruc_kt;
            }
            set
            {
                fratruc_kt = GetGio(value);
            }
        }

        [PELBETOR(vdata_type = v_Data_type.Bool)]
        public bool? isratructruocngay { get; set; }

        private DateTime? fratructruocngay_bd = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? ratructruocngay_bd
        {
            get
            {
                return fratructruocngay_bd;
            }
            set
            {
                fratructruocngay_bd = GetGio(value);
            }
        }
        private DateTime? fratructruocngay_kt = null;
        [PELBETOR(vdata_type = v_Data_type.Timestamp)]
        public DateTime? ratructruocngay_kt
        {
            get
            {
                return fratructruocngay_kt;
            }
            set
            {
                fratructruocngay_kt = GetGio(value);
            }
        }

        /// <summary>
        /// The getter converts the stored text to the enum. If that conversion throws, the getter
        /// overwrites the stored text with ChamcongTruc and returns it, so a plain read can change
        /// the field.
        /// </summary>
        public v_LoaiChamcong vLoaiChamcong
        {
            get
            {
                try
                {
                    return this.v_LoaiChamcong.ToEnum<v_LoaiChamcong>();
                }
                catch
                {
                    this.v_LoaiChamcong = PELBETOR.Entity.WiseEyeOn39.v_LoaiChamcong.ChamcongTruc.ToString();
                    return this.v_LoaiChamcong.ToEnum<v_LoaiChamcong>();
                }
            }
            set
            {
                this.v_LoaiChamcong = value.ToString();
            }

        }

        /// <summary>
        /// Returns null when IsNull reports no value. Otherwise it keeps only the hour, minute and
        /// second on the constant date in the code, and drops milliseconds. For example, any day at
        /// 08:30:15.500 becomes that fixed day at 08:30:15.
        /// </summary>
        private DateTime? GetGio(DateTime? date)
        {
            if (date.IsNull())
                return null;
            var d = date.toDateTime();
            return new DateTime(1900, 1, 2, d.Hour, d.Minute, d.Second);
        }

        /// <summary>
        /// JSON text of the duty-exit option list; it is the only form of that list that gets
        /// persisted.
        /// </summary>
        [PELBETOR(IsEmpty = false, vdata_type = v_Data_type.Text, field_description = "Cấu hình danh sách ra trực")]
        public string optionratrucs_str { get;  set; } = "";
        /// <summary>
        /// There is no setter: each read builds a list from the JSON text. If parsing throws, the
        /// text is reset to a serialized empty list and an empty list is returned. Call
        /// Setoptionratrucs to store any edits.
        /// </summary>
        public List<optionratruc> optionratrucs
        {
            get
            {
                try
                {
                    return optionratrucs_str.ToJsonNewtonDeSerialize<List<optionratruc>>();
                }
                catch
                {
                    var list = new List<optionratruc>();
                    optionratrucs_str = list.ToJsonNewtonSerialize();
                    return list;
                }
            }
        }
        /// <summary>
        /// Replaces the JSON text with the serialized form of the given list.
        /// </summary>
        public void Setoptionratrucs(List<optionratruc> optionratrucs)
        {
            this.optionratrucs_str = optionratrucs.ToJsonNewtonSerialize();
        }

    }

    /// <summary>
    /// One extra row to generate for a duty type: the attendance code to use and how far the day
    /// should be moved.
    /// </summary>
    public class optionratruc
    {
        public string maloai { get; set; }

        /// <summary>
        /// Rule.CreateLichtrucchitietIsNgayRatruc adds this enum's integer value as days to the
        /// duty date.
        /// </summary>
        public v_LoaiOptionRatruc v_LoaiOptionRatruc { get; set; } = v_LoaiOptionRatruc.SauNgay;
    }

}
