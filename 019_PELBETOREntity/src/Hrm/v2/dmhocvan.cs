using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmhocvan
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmhocvan
    {
        /// <summary>
        /// Lookup row pairing a 20-character code mahv with a 255-character name tenhv. No field is
        /// marked as primary key, so this class does not prevent duplicate codes, and both fields
        /// may be null.
        /// </summary>
        public dmhocvan() { }
        /// <summary>
        /// 
        /// Bảng: dmhocvan
        /// 
        /// COLUMNNAME: mahv
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mahv { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmhocvan
        /// 
        /// COLUMNNAME: tenhv
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenhv { get; set; }
    }
}
