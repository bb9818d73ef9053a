using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmquandoi
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmquandoi
    {
        /// <summary>
        /// Lookup row with a 20-character code maquandoi. The column tenquandoi is described as
        /// nvarchar but is mapped as varchar with length 255. No field is marked as primary key, so
        /// duplicate codes are not prevented here.
        /// </summary>
        public dmquandoi() { }
        /// <summary>
        /// 
        /// Bảng: dmquandoi
        /// 
        /// COLUMNNAME: maquandoi
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maquandoi { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmquandoi
        /// 
        /// COLUMNNAME: tenquandoi
        /// DataType: nvarchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenquandoi { get; set; }
    }
}
