using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmquanlynhanuoc
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmquanlynhanuoc
    {
        /// <summary>
        /// Lookup of state management units. The 20-character code maql matches daotao.maql, so the
        /// two lengths must stay equal. The name tenql holds up to 255 characters. No field is
        /// marked as primary key, so this class does not prevent duplicate codes.
        /// </summary>
        public dmquanlynhanuoc() { }
        /// <summary>
        /// 
        /// Bảng: dmquanlynhanuoc
        /// Đơn vị quản lý nhà nước
        /// COLUMNNAME: maql
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    maql { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmquanlynhanuoc
        /// Tên viết tắt
        /// COLUMNNAME: tenql
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenql { get; set; }
    }
}
