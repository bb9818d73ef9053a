/*
 * Holds one row of the hrm schema with no behavior: six text properties and one decimal, each
 * tagged with its declared column type and size, and all null after the empty constructor runs.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class thiduathang
        {
        	public thiduathang() { }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string maxeploai { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 255)]
            public string ghichu { get; set; }
            
            /// <summary>
            /// thangnam is declared with 20 characters here, while the other classes in this folder
            /// declare it with 7, so a value that fits here may exceed the limit declared there.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string thangnam { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
            /// <summary>
            /// Precision 14 with scale 2 allows up to twelve integer digits and two decimals, so
            /// 21.5 fits as 21.50, while 21.125 has one decimal too many.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 2)]
            public Nullable<decimal> ngaycong { get; set; }
            
        }
}
