using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmchinhsach
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmchinhsach
    {
        /// <summary>
        /// Lookup row pairing a 20-character code macs with a 255-character name tencs. No field is
        /// marked as primary key, so nothing in this class prevents duplicate codes, and both
        /// fields may be null.
        /// </summary>
        public dmchinhsach() { }
        /// <summary>
        /// 
        /// Bảng: dmchinhsach
        /// 
        /// COLUMNNAME: macs
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    macs { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmchinhsach
        /// 
        /// COLUMNNAME: tencs
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tencs { get; set; }
    }
}
