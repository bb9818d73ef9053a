using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmxeploaithiduathang
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmxeploaithiduathang
    {
        /// <summary>
        /// Lookup of grading levels for emulation. It uses the same field names as
        /// dmxeploaicongchuc but a separate table, so a code in one need not exist in the other. No
        /// field is marked as primary key.
        /// </summary>
        public dmxeploaithiduathang() { }
        /// <summary>
        /// 
        /// Bảng: dmxeploaithiduathang
        /// Mã xếp loại thi đua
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
        /// Bảng: dmxeploaithiduathang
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
