using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaithuong
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaithuong
    {
        /// <summary>
        /// Lookup where the code loai is a 20-character string, unlike the numeric loai in
        /// dmloaiktkl. The column diengiai is described as nvarchar but is mapped as varchar with
        /// length 255. No field is marked as primary key.
        /// </summary>
        public dmloaithuong() { }
        /// <summary>
        /// 
        /// Bảng: dmloaithuong
        /// Số thứ tự
        /// COLUMNNAME: loai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    loai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaithuong
        /// Tên lời khen
        /// COLUMNNAME: diengiai
        /// DataType: nvarchar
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
