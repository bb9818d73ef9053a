using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaicongchuc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaicongchuc
    {
        /// <summary>
        /// Lookup row with a 20-character code loaicc and a 255-character text diengiai. The field
        /// hannangbac is a whole number with precision 4 and scale 0, so it holds at most 9999. The
        /// unit of that number is not shown here. No field is marked as primary key, so this class
        /// does not stop duplicate codes, and every field may be null.
        /// </summary>
        public dmloaicongchuc() { }
        /// <summary>
        /// 
        /// Bảng: dmloaicongchuc
        /// 
        /// COLUMNNAME: loaicc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    loaicc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaicongchuc
        /// 
        /// COLUMNNAME: diengiai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    diengiai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaicongchuc
        /// 
        /// COLUMNNAME: hannangbac
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 4
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 4,
            numeric_scale_option = 0)]
        public Decimal?   hannangbac { get; set; }
    }
}
