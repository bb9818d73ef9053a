/*
 * Holds one row of the hrm schema with no behavior: three 20-character codes, a 7-character
 * thangnam, a one-digit dotluong, a description and a whole-number amount, each tagged with its
 * declared size and null until set.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class tienabc
        {
        	public tienabc() { }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 7)]
            public string thangnam { get; set; }
            
            /// <summary>
            /// Precision 1 with scale 0 means a single whole digit, so its magnitude is at most 9;
            /// 10 already needs two digits. It is Nullable, so an unset value is null, not 0.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> dotluong { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 255)]
            public string noidung { get; set; }
            
            /// <summary>
            /// A stored whole amount of up to 14 digits; no other property here derives it or
            /// checks it.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongtien { get; set; }
            
        }
}
