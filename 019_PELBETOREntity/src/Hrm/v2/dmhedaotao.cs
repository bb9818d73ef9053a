using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmhedaotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmhedaotao
    {
        /// <summary>
        /// Lookup of training systems. The 20-character code mahe matches daotao.mahe, and tenhe is
        /// the name. The field loai has precision 1 and scale 0, so it is a single digit, which the
        /// existing comment describes as the domestic or foreign flag. No field is marked as
        /// primary key, so duplicate codes are not prevented here.
        /// </summary>
        public dmhedaotao() { }
        /// <summary>
        /// 
        /// Bảng: dmhedaotao
        /// Mã hệ đào tạo
        /// COLUMNNAME: mahe
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mahe { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmhedaotao
        /// Tên hệ đào tạo
        /// COLUMNNAME: tenhe
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenhe { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmhedaotao
        /// Loại (Trong nước/Ngoài nước)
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
