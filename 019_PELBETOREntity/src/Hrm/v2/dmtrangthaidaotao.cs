using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmtrangthaidaotao
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmtrangthaidaotao
    {
        /// <summary>
        /// Lookup of training statuses. The 20-character code trangthai shares its name with
        /// daotao.trangthai, but the field there is described only as a note. diengiai holds up to
        /// 255 characters. No field is marked as primary key, so duplicate codes are not prevented
        /// here.
        /// </summary>
        public dmtrangthaidaotao() { }
        /// <summary>
        /// 
        /// Bảng: dmtrangthaidaotao
        /// Mã trạng thái
        /// COLUMNNAME: trangthai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    trangthai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmtrangthaidaotao
        /// Diễn giải trạng thái
        /// COLUMNNAME: diengiai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    diengiai { get; set; }
    }
}
