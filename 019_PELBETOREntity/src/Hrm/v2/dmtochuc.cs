using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmtochuc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmtochuc
    {
        /// <summary>
        /// Lookup of organisations. The code matc is 20 characters, and tentc is up to 255. The
        /// field maloaitc holds a dmloaitochuc code, so its 20-character length must match that
        /// table. No field is marked as primary key, so this class itself does not prevent
        /// duplicate codes.
        /// </summary>
        public dmtochuc() { }
        /// <summary>
        /// 
        /// Bảng: dmtochuc
        /// 
        /// COLUMNNAME: matc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    matc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmtochuc
        /// 
        /// COLUMNNAME: tentc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tentc { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmtochuc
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
