using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmnoidungdaotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmnoidungdaotao
    {
        /// <summary>
        /// Lookup of training content. The 20-character code manoidung matches daotao.manoidung, so
        /// the two lengths must stay equal. The name tennoidung holds up to 255 characters. No
        /// field is marked as primary key.
        /// </summary>
        public dmnoidungdaotao() { }
        /// <summary>
        /// 
        /// Bảng: dmnoidungdaotao
        /// Mã nội dung đào tạo
        /// COLUMNNAME: manoidung
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    manoidung { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmnoidungdaotao
        /// Tên nội dung đào tạo
        /// COLUMNNAME: tennoidung
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tennoidung { get; set; }
    }
}
