using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaibienche
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaibienche
    {
        /// <summary>
        /// Lookup of staffing types. The code mabc is 20 characters, and tenbc is up to 255. The
        /// field loaibc has precision 1 and scale 0, so it holds only a single whole digit. The
        /// existing comment lists the values 1, 2 and 3, but the code itself does not enforce that
        /// range. No field is marked as primary key.
        /// </summary>
        public dmloaibienche() { }
        /// <summary>
        /// 
        /// Bảng: dmloaibienche
        /// Mã loại biên chế
        /// COLUMNNAME: mabc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mabc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaibienche
        /// Diễn giải thêm
        /// COLUMNNAME: tenbc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenbc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaibienche
        /// Loại biên chế 1/2/3
        /// COLUMNNAME: loaibc
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   loaibc { get; set; }
    }
}
