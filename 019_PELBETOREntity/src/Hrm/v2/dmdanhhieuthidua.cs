using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// PELBETOR.Entity.Hrm.v2.dmdanhhieuthidua
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class dmdanhhieuthidua
    {
        /// <summary>
        /// Lookup row with a 20-character code madh and a 255-character name tendh. The field
        /// hesothuong has precision 6 and scale 2, so it keeps two decimal places and has four
        /// digits before the point, which allows values up to 9999.99. For example, 1.5 is stored
        /// as 1.50. No field is marked as primary key.
        /// </summary>
        public dmdanhhieuthidua() { }
        /// <summary>
        /// 
        /// Bảng: dmdanhhieuthidua
        /// 
        /// COLUMNNAME: madh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20)]
        public String    madh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmdanhhieuthidua
        /// 
        /// COLUMNNAME: tendh
        /// DataType: varchar
        /// Khóa chính: False
        /// Cho phép NULL: True
        /// Độ dài: 255
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 255)]
        public String    tendh { get; set; }
        /// <summary>
        /// 
        /// Bảng: dmdanhhieuthidua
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
