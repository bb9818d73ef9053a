using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmhinhthucdaotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmhinhthucdaotao
    {
        /// <summary>
        /// Lookup of training forms. The 20-character code maht matches daotao.maht, so the two
        /// lengths must stay equal, or a stored code may not fit the other column. The name tenht
        /// holds up to 255 characters. No field is marked as primary key, so this class itself does
        /// not prevent duplicate codes.
        /// </summary>
        public dmhinhthucdaotao() { }
        /// <summary>
        /// 
        /// Bảng: dmhinhthucdaotao
        /// Mã hình thức đào tạo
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
        /// Bảng: dmhinhthucdaotao
        /// Tên hình thức đào tạo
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
    }
}
