using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmmachamcong
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmmachamcong
    {
        /// <summary>
        /// Lookup of attendance codes. The code ma is 20 characters, and diengiai is up to 255. The
        /// fields huongluong, huongbhxh and truluong each have precision 1 and scale 0, so each
        /// holds a single whole digit. According to the existing comments, these three mark whether
        /// the code draws salary, draws insurance, or deducts salary. The code does not check the
        /// three against each other, so any combination can be stored, including one that both
        /// draws and deducts salary. Each may also be null. No field is marked as primary key.
        /// </summary>
        public dmmachamcong() { }
        /// <summary>
        /// 
        /// Bảng: dmmachamcong
        /// Mã chấm công
        /// COLUMNNAME: ma
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    ma { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmmachamcong
        /// Diễn giải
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
        /// Bảng: dmmachamcong
        /// Hưởng lương
        /// COLUMNNAME: huongluong
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   huongluong { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmmachamcong
        /// Hưởng bảo hiểm
        /// COLUMNNAME: huongbhxh
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   huongbhxh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmmachamcong
        /// Trừ lương
        /// COLUMNNAME: truluong
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   truluong { get; set; }
    }
}
