using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmtinhtranghonnhan
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmtinhtranghonnhan
    {
        /// <summary>
        /// Lookup of marital status. The code mahn is 20 characters, and tenhn is the name of up to
        /// 255 characters. No field is marked as primary key, so this class does not prevent
        /// duplicate codes, and both fields may be null.
        /// </summary>
        public dmtinhtranghonnhan() { }
        /// <summary>
        /// 
        /// Bảng: dmtinhtranghonnhan
        /// Mã tình trạng
        /// COLUMNNAME: mahn
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mahn { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmtinhtranghonnhan
        /// Tên tình trạng 
        /// COLUMNNAME: tenhn
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenhn { get; set; }
    }
}
