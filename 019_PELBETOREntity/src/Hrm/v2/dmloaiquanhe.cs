using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaiquanhe
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaiquanhe
    {
        /// <summary>
        /// Lookup of relationship types. The code maqh is 20 characters, and tenqh is the name of
        /// up to 255 characters. The field stt is a sort number with precision 2 and scale 0, so it
        /// holds at most 99, and nothing prevents two rows from sharing a value. No field is marked
        /// as primary key.
        /// </summary>
        public dmloaiquanhe() { }
        /// <summary>
        /// 
        /// Bảng: dmloaiquanhe
        /// Mã loại quan hệ
        /// COLUMNNAME: maqh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maqh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaiquanhe
        /// Tên loại quan hệ
        /// COLUMNNAME: tenqh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenqh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaiquanhe
        /// Số thứ tự
        /// COLUMNNAME: stt
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 2
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 2,
            numeric_scale_option = 0)]
        public Decimal?   stt { get; set; }
    }
}
