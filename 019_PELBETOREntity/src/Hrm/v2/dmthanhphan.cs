using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmthanhphan
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmthanhphan
    {
        /// <summary>
        /// Lookup row with a 20-character code matp. The column tentp is described as nvarchar but
        /// is mapped as varchar with length 255. No field is marked as primary key, so this class
        /// does not prevent duplicate codes.
        /// </summary>
        public dmthanhphan() { }
        /// <summary>
        /// 
        /// Bảng: dmthanhphan
        /// 
        /// COLUMNNAME: matp
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    matp { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmthanhphan
        /// 
        /// COLUMNNAME: tentp
        /// DataType: nvarchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tentp { get; set; }
    }
}
