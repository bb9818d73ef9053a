using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmhinhthucktkl
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmhinhthucktkl
    {
        /// <summary>
        /// Lookup row with a 20-character code maht and a 255-character name tenht. The field loai
        /// has precision 1 and scale 0, so it is a single whole digit. The field hesothuong has
        /// precision 6 and scale 2, so it holds values up to 9999.99, and 2 is stored as 2.00. The
        /// code maht has the same name as in dmhinhthucdaotao but belongs to a separate table. No
        /// field is marked as primary key.
        /// </summary>
        public dmhinhthucktkl() { }
        /// <summary>
        /// 
        /// Bảng: dmhinhthucktkl
        /// 
        /// COLUMNNAME: maht
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maht { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmhinhthucktkl
        /// 
        /// COLUMNNAME: tenht
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenht { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmhinhthucktkl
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
        /// <summary>
        /// 
        /// Bảng: dmhinhthucktkl
        /// 
        /// COLUMNNAME: hesothuong
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 6
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 6,
            numeric_scale_option = 2)]
        public Decimal?   hesothuong { get; set; }
    }
}
