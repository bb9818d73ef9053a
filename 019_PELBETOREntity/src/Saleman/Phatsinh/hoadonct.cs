/*
 * Defines one line of a hoadon in the phatsinh schema: the sohd it belongs to, the goods id, a
 * quantity and a unit price.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Phatsinh
{
   /// <summary>
   /// Chi tiết hóa đơn
   /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "phatsinh")]
    public class hoadonct
    {
        public long oid { get; set; }
        /// <summary>
        /// Same 20-character length as hoadon.sohd, but declared without IsPrimaryKey or a foreign
        /// key, so several lines can share one value.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 20, column_default = "", field_description = "Số chứng từ")]
        public string sohd { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
     vdata_type = PELBETOR.Common.v_Data_type.v_string,
     character_maximum_length_option = 3, column_default = "", field_description = "Mã hàng", IsForeignKey = true,
     foreignkey_table = "danhmuc.hanghoa", foreignkey_column = "id", foreignkey_ondelete = false, foreignkey_onupdate = true
     )]
        public string idhanghoa { get; set; }

        /// <summary>
        /// Precision 6 and scale 2 cap the quantity at 9999.99.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_decimal
      , numeric_precision_option = 6, numeric_scale_option = 2, column_default = 0, field_description = "Số lượng")]
        public Decimal? soluong { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_decimal
   , numeric_precision_option = 15, numeric_scale_option = 2, column_default = 0, field_description = "Đơn giá")]
        public decimal? dongia { get; set; }
        /// <summary>
        /// No attribute, unlike the columns above.
        /// </summary>
        public string diengiai { get; set; }
    }
}
