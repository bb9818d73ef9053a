using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmxeploaicongchuc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmxeploaicongchuc
    {
        /// <summary>
        /// Lookup of grading levels for staff. The 20-character code is maxeploai and the
        /// 255-character text is diengiai. No field is marked as primary key, so this class does
        /// not prevent duplicate codes.
        /// </summary>
        public dmxeploaicongchuc() { }
        /// <summary>
        /// 
        /// Bảng: dmxeploaicongchuc
        /// Mã xếp loại
        /// COLUMNNAME: maxeploai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maxeploai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmxeploaicongchuc
        /// Diễn giải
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
    }
}
