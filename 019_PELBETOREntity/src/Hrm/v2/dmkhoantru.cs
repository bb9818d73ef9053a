using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmkhoantru
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmkhoantru
    {
        /// <summary>
        /// Lookup row with a 20-character code makhoantru and a 255-character text diengiai. The
        /// field loai has precision 1 and scale 0, so it holds a single whole digit from -9 to 9.
        /// No field is marked as primary key, so this class does not prevent duplicate codes, and
        /// every field may be null.
        /// </summary>
        public dmkhoantru() { }
        /// <summary>
        /// 
        /// Bảng: dmkhoantru
        /// 
        /// COLUMNNAME: makhoantru
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    makhoantru { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmkhoantru
        /// 
        /// COLUMNNAME: diengiai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    diengiai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmkhoantru
        /// 
        /// COLUMNNAME: loai
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   loai { get; set; }
    }
}
