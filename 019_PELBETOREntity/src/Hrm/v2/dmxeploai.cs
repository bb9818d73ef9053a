using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmxeploai
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmxeploai
    {
        /// <summary>
        /// Lookup row with a 20-character code maxl. The column tenxl is described as nvarchar but
        /// is mapped as varchar with length 255. No field is marked as primary key, so duplicate
        /// codes are not prevented here.
        /// </summary>
        public dmxeploai() { }
        /// <summary>
        /// 
        /// Bảng: dmxeploai
        /// 
        /// COLUMNNAME: maxl
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maxl { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmxeploai
        /// 
        /// COLUMNNAME: tenxl
        /// DataType: nvarchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenxl { get; set; }
    }
}
