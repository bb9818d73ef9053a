/*
 * Describes a row in the "pay" schema listing a card with its account number, macn, status, linked
 * patient and the dates of receipt and mapping. acctno and pan are both marked IsPrimaryKey, while
 * Oid and acctname carry no PELBETORAttribute. isMap and isNotMap are worked out from ngaymapthe
 * on each read.
 */
using PELBETOR.Common;
using System;
using System.Windows.Forms;
using PELBETOR.Entity.current;
using PELBETOR.PAY.EvsaVio.Apis.Leasedline;
using PELBETOR.PAY.EvsaVio.Hos.Entities;

namespace PELBETOR.PAY.EvsaVio.Hos.PgTables
{
#pragma warning disable IDE1006 // Naming Styles
    [PELBETORAttributeOfClass(SchemaName = "pay")]
    public class pansource
    {
        /// <summary>
        /// Oid starts as null and acctname as "", while the attributed columns start null.
        /// </summary>
        public long? Oid { get; set; } = null;
        public string acctname { get; set; } = "";

        public pansource()
        {
        }

        /// <summary>
        /// Precision 4 with scale 0 allows whole numbers of up to four digits.
        /// </summary>
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.N,
           numeric_precision_option = 4, numeric_scale_option = 0, field_description = "Số thứ tự")]
        public decimal? stt { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 10, field_description = "Mã CN")]
        public string macn { get; set; }
        [PELBETORAttribute(IsPrimaryKey = true, IsEmpty = true, vdata_type = v_Data_type.T,
         character_maximum_length_option = 30, field_description = "Số tài khoản ATM")]
        public string acctno { get; set; }
        [PELBETORAttribute(IsPrimaryKey = true, IsEmpty = true, vdata_type = v_Data_type.T,
            character_maximum_length_option = 30, field_description = "Số thẻ ATM")]
        public string pan { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
          character_maximum_length_option = 10, field_description = "Trạng thái")]
        public string trangthai { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.T,
           character_maximum_length_option = 30, field_description = "Mã bệnh nhân")]
        public string patientid { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Ngày thực hiện map thẻ")]
        public DateTime? ngaymapthe { get; set; }
        [PELBETORAttribute(IsPrimaryKey = false, IsEmpty = true, vdata_type = v_Data_type.Date, field_description = "Ngày nhận thẻ")]
        public DateTime? ngaynhan { get; set; }

        #region - dữ liệu ảo
        public bool isMap
        {
            get
            {
                // True whenever ngaymapthe has a value, whatever the date.
                return ngaymapthe.IsNotNull();
            }
        }

        public bool isNotMap
        {
            get
            {
                // Decided by IsNullDateInDB on ngaymapthe, a separate test from the IsNotNull
                // check that isMap uses.
                return ngaymapthe.IsNullDateInDB();
            }
        }

        #endregion
    }
}
