using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmngoaingu
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmngoaingu
    {
        /// <summary>
        /// Lookup row pairing a 20-character code mann with a 255-character name tennn. No field is
        /// marked as primary key, so this class does not prevent duplicate codes, and both fields
        /// may be null.
        /// </summary>
        public dmngoaingu() { }
        /// <summary>
        /// 
        /// Bảng: dmngoaingu
        /// 
        /// COLUMNNAME: mann
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mann { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmngoaingu
        /// 
        /// COLUMNNAME: tennn
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tennn { get; set; }
    }
}
