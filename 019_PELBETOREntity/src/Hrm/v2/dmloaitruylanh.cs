using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaitruylanh
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaitruylanh
    {
        /// <summary>
        /// Lookup row with a 20-character code maloai. The column tenloai is described as nvarchar
        /// but is mapped as varchar with length 255. No field is marked as primary key, so this
        /// class does not prevent duplicate codes.
        /// </summary>
        public dmloaitruylanh() { }
        /// <summary>
        /// 
        /// Bảng: dmloaitruylanh
        /// 
        /// COLUMNNAME: maloai
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maloai { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaitruylanh
        /// 
        /// COLUMNNAME: tenloai
        /// DataType: nvarchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenloai { get; set; }
    }
}
