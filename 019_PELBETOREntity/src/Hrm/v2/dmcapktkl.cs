using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmcapktkl
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmcapktkl
    {
        /// <summary>
        /// Lookup row with a 20-character code macap and a 255-character name. The field loai is a
        /// decimal with precision 1 and scale 0, so it holds a single whole digit from -9 to 9. No
        /// field is marked as primary key, so this class itself does not stop duplicate codes.
        /// </summary>
        public dmcapktkl() { }
        /// <summary>
        /// 
        /// Bảng: dmcapktkl
        /// 
        /// COLUMNNAME: macap
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    macap { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmcapktkl
        /// 
        /// COLUMNNAME: tencap
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tencap { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmcapktkl
        /// 
        /// COLUMNNAME: loai
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   loai { get; set; }
    }
}
