using System.Collections.Generic;
using PELBETOR.Common;

namespace PELBETOR.Entity.HosQuality.RooDb
{
    /// <summary>
    /// V_TypeVote
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hosquality")]
    public class dmvote
    {
        /// <summary>
        /// Bien dong bo voi PhongMach
        /// </summary>
        public string PgMabvbh { get; set; }
        /// <summary>
        /// Tên file lưu gd
        /// </summary>
        public string GdriveName { get { return PgMabvbh + "-" + idvote; } }
        /// <summary>
        /// PK
        /// </summary>
        public long? Oid { get; set; }
        /// <summary>
        /// Empty hook called first by the constructor, so anything it sets is in place before
        /// typevote gets its default.
        /// </summary>
        private void SetDbbase()
        {
        }
        public dmvote()
        {
            SetDbbase();
            // The property initializer already sets Radio, and this line sets it again after
            // SetDbbase, so Radio wins even if SetDbbase ever sets typevote.
            typevote = V_TypeVote.Radio;
        }
        /// <summary>
        /// Primaryky
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Id loại bình chọn")]
        public string idvote { get; set; }
        /// <summary>
        /// Khóa 1
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Id loại bình chọn")]
        public string idtopic { get; set; }
        /// <summary>
        /// Datafield
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 500, field_description = "Diễn giải")]
        public string description { get; set; }
        /// <summary>
        /// Datafield
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.numeric, numeric_precision_option = 3, numeric_scale_option = 0, field_description = "Số thứ tự sắp xếp")]
        public decimal? stt { get; set; }
        /// <summary>
        /// Datafield
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 50, field_description = "Id loại bình chọn")]
        public V_TypeVote typevote { get; set; } = V_TypeVote.Radio;
        /// <summary>
        /// Not given a PELBETORAttribute or a value here, so it stays null until a caller fills it
        /// in.
        /// </summary>
        public List<dmvotedetail> Dmvotedetails { get; set; }
    }
}
