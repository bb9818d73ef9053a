using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmchucdanh
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmchucdanh
    {
        /// <summary>
        /// Lookup of job titles. The 20-character code macd is the key that other records hold, and
        /// tencd is the display name of up to 255 characters. No field is marked as primary key, so
        /// this class does not prevent duplicate codes.
        /// </summary>
        public dmchucdanh() { }
        /// <summary>
        /// 
        /// Bảng: dmchucdanh
        /// Mã chức danh
        /// COLUMNNAME: macd
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    macd { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmchucdanh
        /// Tên chức danh
        /// COLUMNNAME: tencd
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tencd { get; set; }
    }
}
