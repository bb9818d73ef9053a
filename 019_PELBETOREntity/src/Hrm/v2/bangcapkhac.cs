/*
 * Holds an hrm row linking an employee code (manv) to two further codes, loai and matd, each a
 * string tagged as vchar with a 20-character limit. The class only stores values and validates
 * neither length nor presence.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class bangcapkhac
    {
        /// <summary>
        /// Leaves all three codes null until they are assigned.
        /// </summary>
        public bangcapkhac()
        {
        }


            #region bangcapkhac



            /// <summary>
            /// Mã nhân viên
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string manv
            { get; set; }


            /// <summary>
            /// Loại
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string loai
            { get; set; }


            /// <summary>
            /// Mã tiêu đề
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string matd
            { get; set; }

        #endregion
     

    }
}
