using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaitochuc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaitochuc
    {
        /// <summary>
        /// Lookup of organisation types. The 20-character code maloaitc is the value that dmtochuc
        /// and dmchucvutochuc hold in their own maloaitc fields. The name tenloaitc holds up to 255
        /// characters. No field is marked as primary key.
        /// </summary>
        public dmloaitochuc() { }
        /// <summary>
        /// 
        /// Bảng: dmloaitochuc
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
        /// <summary>
        /// 
        /// Bảng: dmloaitochuc
        /// 
        /// COLUMNNAME: tenloaitc
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenloaitc { get; set; }
    }
}
