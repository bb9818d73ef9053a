using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmchucvutochuc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmchucvutochuc
    {
        /// <summary>
        /// Lookup row with a 20-character code macvtc and a 255-character name tencvtc. The field
        /// maloaitc is 20 characters and has the same name as the code column of dmloaitochuc, so a
        /// value here must fit that column's length too. No field is marked as primary key.
        /// </summary>
        public dmchucvutochuc() { }
        /// <summary>
        /// 
        /// Bảng: dmchucvutochuc
        /// 
        /// COLUMNNAME: macvtc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    macvtc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmchucvutochuc
        /// 
        /// COLUMNNAME: tencvtc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tencvtc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmchucvutochuc
        /// 
        /// COLUMNNAME: maloaitc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maloaitc { get; set; }
    }
}
