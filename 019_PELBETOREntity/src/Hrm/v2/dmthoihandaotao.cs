using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmthoihandaotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmthoihandaotao
    {
        /// <summary>
        /// Lookup row with a 20-character code math and a 255-character name tenth. The name math
        /// also appears in daotao, where its comment describes it as a training status code. No
        /// field is marked as primary key.
        /// </summary>
        public dmthoihandaotao() { }
        /// <summary>
        /// 
        /// Bảng: dmthoihandaotao
        /// 
        /// COLUMNNAME: math
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    math { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmthoihandaotao
        /// 
        /// COLUMNNAME: tenth
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenth { get; set; }
    }
}
