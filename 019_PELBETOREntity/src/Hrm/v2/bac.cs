/*
 * Describes a small hrm row pairing the loaicc and mabac string codes with a nullable decimal
 * heso. The setters are plain, so the 20-character limits and the precision 14, scale 2 in the
 * attributes are not checked here.
 */
using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class bac
    {
        /// <summary>
        /// Empty constructor; heso starts null, which is distinct from a coefficient of zero.
        /// </summary>
        public bac()
        {
        }


            #region bac

            /// <summary>
            /// Loại chuyên ngành
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string loaicc
            { get; set; }


            /// <summary>
            /// Mã bậc
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.vchar, character_maximum_length_option = 20)]
            public string mabac
            { get; set; }


            /// <summary>
            /// Hệ số
            /// </summary>	
            [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.number, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> heso
            { get; set; }


            #endregion

    }
}
