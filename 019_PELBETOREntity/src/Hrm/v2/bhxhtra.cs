/*
 * Describes an hrm row recording a tongtien amount for an employee in a unit and its parent unit
 * (madvcha), for a thangnam period and a dotluong number, with a mavang code and a note. Its
 * period fields are declared the same way as in bangluong: thangnam is vchar limited to 7
 * characters and dotluong is a number with precision 1, scale 0. Rows of the two classes therefore
 * share manv, madv, thangnam and dotluong to match on.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// tongtien uses scale 0, like the tien-prefixed fields of bangluong, so the column as declared
    /// has no room for fractional amounts.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class bhxhtra
    {
        /// <summary>
        /// All properties start null; the class performs no computation or validation.
        /// </summary>
        public bhxhtra()
        {
        }


            #region bhxhtra



            /// <summary>
            /// Mã nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string manv
            { get; set; }


            /// <summary>
            /// Mã đơn vị
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madv
            { get; set; }


            /// <summary>
            /// Mã cha
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madvcha
            { get; set; }


            /// <summary>
            /// Tháng năm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 7)]
            public string thangnam
            { get; set; }


            /// <summary>
            /// Đợt lương
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> dotluong
            { get; set; }


            /// <summary>
            /// Mã vắng
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string mavang
            { get; set; }


            /// <summary>
            /// Tổng tiền
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongtien
            { get; set; }


            /// <summary>
            /// Ghi chú
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 255)]
            public string ghichu
            { get; set; }


            #endregion
        

    }
}
