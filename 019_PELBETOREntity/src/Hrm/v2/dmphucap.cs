using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmphucap
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmphucap
    {
        /// <summary>
        /// Lookup of allowances. The code mapc is 20 characters, and tenpc and vietngan are each up
        /// to 255. The fields bhxh and loaikhac each have precision 1 and scale 0, so each holds a
        /// single whole digit, and either may be null. The code does not tie those two flags to
        /// each other. No field is marked as primary key, so this class does not prevent duplicate
        /// codes, and every field may be null.
        /// </summary>
        public dmphucap() { }
        /// <summary>
        /// 
        /// Bảng: dmphucap
        /// 
        /// COLUMNNAME: mapc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mapc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmphucap
        /// 
        /// COLUMNNAME: tenpc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenpc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmphucap
        /// 
        /// COLUMNNAME: bhxh
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   bhxh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmphucap
        /// 
        /// COLUMNNAME: vietngan
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    vietngan { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmphucap
        /// 
        /// COLUMNNAME: loaikhac
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   loaikhac { get; set; }
    }
}
