using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmvanbang
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmvanbang
    {
        /// <summary>
        /// Lookup of diplomas. The code mavanbang holds up to 20 characters, and tenvanbang holds
        /// the name of up to 255. No field is marked as primary key, so this class does not prevent
        /// duplicate codes.
        /// </summary>
        public dmvanbang() { }
        /// <summary>
        /// 
        /// Bảng: dmvanbang
        /// Mã văn bằng
        /// COLUMNNAME: mavanbang
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mavanbang { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmvanbang
        /// Tên văn bằng
        /// COLUMNNAME: tenvanbang
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenvanbang { get; set; }
    }
}
