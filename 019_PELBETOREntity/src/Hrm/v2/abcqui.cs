/*
 * Defines an hrm record tying an employee code (manv) to unit codes (madv, madvcha), a
 * classification code (maxeploai), a note and a period given by qui and nam. It holds no logic.
 * Each property is a string tagged with a PELBETORAttribute that gives a vchar type and a length
 * limit, and nothing in the class enforces those limits on assignment.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// The class-level attribute carries only SchemaName "hrm", the same value used by every hrm
    /// entity here; the type and length of each column sit on the property attributes.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class abcqui
    {
        /// <summary>
        /// Empty parameterless constructor, so every property starts null; adding a constructor
        /// with parameters without keeping this one would remove the parameterless form.
        /// </summary>
        public abcqui()
        {
        }


            #region abcqui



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
            /// Mã đơn vị cha
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string madvcha
            { get; set; }


            /// <summary>
            /// Mã xếp loại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string maxeploai
            { get; set; }


            /// <summary>
            /// Ghi chú
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 255)]
            public string ghichu
            { get; set; }


            /// <summary>
            /// Quý
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 2)]
            public string qui
            { get; set; }


            /// <summary>
            /// Năm
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 4)]
            public string nam
            { get; set; }


            #endregion

    }
}
