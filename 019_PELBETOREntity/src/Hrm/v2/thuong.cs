/*
 * Holds one row of the hrm schema as plain properties with no behavior: three 20-character codes,
 * a 7-character thangnam, a loai text, a whole-number amount and a 255-character description, all
 * null until assigned.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class thuong
        {
        	public thuong() { }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 7)]
            public string thangnam { get; set; }
            
            /// <summary>
            /// Free text up to 20 characters; no set of allowed values is defined here.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string loai { get; set; }
            
            /// <summary>
            /// Precision 14 with scale 0 allows whole numbers of up to 14 digits, so 1500000 fits,
            /// while 1500000.5 carries a fraction the declaration has no room for, though the C#
            /// decimal keeps it.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongtien { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 255)]
            public string diengiai { get; set; }
            
        }
}
