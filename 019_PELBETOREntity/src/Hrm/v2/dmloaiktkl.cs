using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaiktkl
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaiktkl
    {
        /// <summary>
        /// Lookup whose code loai is numeric, with precision 2 and scale 0, so it holds -99 to 99.
        /// The column diengiai is described as nvarchar but is mapped as varchar with length 255.
        /// No field is marked as primary key.
        /// </summary>
        public dmloaiktkl() { }
        /// <summary>
        /// 
        /// Bảng: dmloaiktkl
        /// 
        /// COLUMNNAME: loai
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 2
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 2,
            numeric_scale_option = 0)]
        public Decimal?   loai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaiktkl
        /// 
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
