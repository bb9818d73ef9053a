using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmloaihdld
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmloaihdld
    {
        /// <summary>
        /// Lookup of labour contract types. The field cothoihan has precision 1 and scale 0, so it
        /// is a single-digit flag. The field sothang is a whole number of months with precision 4,
        /// so it holds at most 9999. Nothing in the code ties sothang to cothoihan, so a value in
        /// one does not require a value in the other. No field is marked as primary key.
        /// </summary>
        public dmloaihdld() { }
        /// <summary>
        /// 
        /// Bảng: dmloaihdld
        /// Mã loại hợp đồng
        /// COLUMNNAME: loaihd
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    loaihd { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaihdld
        /// Tên loại hợp đồng
        /// COLUMNNAME: tenloaihd
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tenloaihd { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaihdld
        /// Có thời gian hay không
        /// COLUMNNAME: cothoihan
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 1
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 1,
            numeric_scale_option = 0)]
        public Decimal?   cothoihan { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmloaihdld
        /// Thời gian (Số tháng)
        /// COLUMNNAME: sothang
        /// DataType: decimal
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 4
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_decimal,
            numeric_precision_option = 4,
            numeric_scale_option = 0)]
        public Decimal?   sothang { get; set; }
    }
}
