using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmnganhang
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmnganhang
    {
        /// <summary>
        /// Lookup of banks. The code manh and the abbreviation viettat are each limited to 20
        /// characters. The full name tennh and the short name tenngan are each limited to 255
        /// characters. No field is marked as primary key, so this class does not prevent duplicate
        /// codes, and every field may be null.
        /// </summary>
        public dmnganhang() { }
        /// <summary>
        /// 
        /// Bảng: dmnganhang
        /// 
        /// COLUMNNAME: manh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    manh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmnganhang
        /// 
        /// COLUMNNAME: tennh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tennh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmnganhang
        /// 
        /// COLUMNNAME: viettat
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    viettat { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmnganhang
        /// 
        /// COLUMNNAME: tenngan
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenngan { get; set; }
    }
}
