/*
 * Describes an hrm row linking an employee code to a macv code within a unit (madv) and its parent
 * (madvcha). It also holds a socv reference, a hesopc coefficient, trangthai and kiemnhiem
 * numbers, and two dates, ngay and ngayhethan. It is a passive container: each property carries a
 * PELBETORAttribute giving its declared type, and no member reads or checks another.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// ngay and ngayhethan are nullable DateTime values declared as date. Nothing here requires
    /// ngayhethan to follow ngay or either to be set, and a null ngayhethan is simply an unset
    /// value. trangthai and kiemnhiem are declared with precision 1 and scale 0, so as SQL-style
    /// numbers they hold one digit. kiemnhiem in bangluong shares the name but is declared with
    /// precision 14 and scale 6.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class bonhiem
    {
        /// <summary>
        /// Every property starts null, including id; nothing here assigns one.
        /// </summary>
        public bonhiem()
        {
        }


            #region bonhiem

            /// <summary>
            /// Id
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 32, numeric_scale_option = 0)]
            public Nullable<decimal> id
            { get; set; }


            /// <summary>
            /// Mã nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string manv
            { get; set; }


            /// <summary>
            /// Mã chức vụ
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string macv
            { get; set; }


            /// <summary>
            /// Mã đơn vị
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madv
            { get; set; }


            /// <summary>
            /// Số công văn
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string socv
            { get; set; }


            /// <summary>
            /// Hệ số phụ cấp
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> hesopc
            { get; set; }


            /// <summary>
            /// Ngày
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.date)]
            public Nullable<DateTime> ngay
            { get; set; }


            /// <summary>
            /// Trạng thái
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> trangthai
            { get; set; }


            /// <summary>
            /// Mã đơn vị cha
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madvcha
            { get; set; }


            /// <summary>
            /// Kiêm nhiệm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> kiemnhiem
            { get; set; }


            /// <summary>
            /// Ngày hết hạn
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.date)]
            public Nullable<DateTime> ngayhethan
            { get; set; }

        #endregion
    }
}
