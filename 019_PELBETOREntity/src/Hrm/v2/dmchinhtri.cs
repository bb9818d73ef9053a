using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmchinhtri
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmchinhtri
    {
        /// <summary>
        /// Lookup row pairing a 20-character code mact with a 255-character name tenct. No field is
        /// marked as primary key, and both may be null. The field name mact also appears in other
        /// classes with its own meaning there.
        /// </summary>
        public dmchinhtri() { }
        /// <summary>
        /// 
        /// Bảng: dmchinhtri
        /// 
        /// COLUMNNAME: mact
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mact { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmchinhtri
        /// 
        /// COLUMNNAME: tenct
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenct { get; set; }
    }
}
