using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dicongtac
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dicongtac
    {
        /// <summary>
        /// Row of the hrm.dicongtac table, one business trip per record, tied to a staff member
        /// through mact, a 20-character code. No property is marked as primary key. The column id
        /// is described as int but is mapped as decimal with precision 32 and scale 0. The field
        /// nuocngoai has precision 1 and scale 0, so it is a single whole digit, the same shape as
        /// the field of that name in daotao. Both ngaydi and ngayve are nullable, and the code does
        /// not check that ngaydi comes on or before ngayve.
        /// </summary>
        public dicongtac() { }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// id
        /// COLUMNNAME: id
        /// DataType: int
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 32
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 32,
            numeric_scale_option = 0)]
        public Decimal?   id { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Mã cán bộ đi công tác
        /// COLUMNNAME: mact
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    mact { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Nơi đến công tác
        /// COLUMNNAME: noict
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    noict { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Ngày đi đến
        /// COLUMNNAME: ngaydi
        /// DataType: datetime
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_datetime)]
        public DateTime? ngaydi { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Ngày về
        /// COLUMNNAME: ngayve
        /// DataType: datetime
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_datetime)]
        public DateTime? ngayve { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Số công lệnh 
        /// COLUMNNAME: soconglenh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    soconglenh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dicongtac
        /// Loại công lệnh
        /// COLUMNNAME: nuocngoai
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   nuocngoai { get; set; }
    }
}
