/*
 * Holds one row of the hrm schema with no behavior: the shared codes and a 7-character thangnam,
 * three 14-digit whole numbers and two one-digit values, all null after construction.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class tienan
        {
        	public tienan() { }
            
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 7)]
            public string thangnam { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tienngay { get; set; }
            
            /// <summary>
            /// Scale 0 here, so only whole values match the declaration; thiduathang declares its
            /// ngaycong with scale 2, so 21.5 fits there but not here.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> ngaycong { get; set; }
            
            /// <summary>
            /// The class does not compute tongtien from tienngay and ngaycong; all three are stored
            /// separately, so setting tienngay to 30000 and ngaycong to 22 still leaves tongtien
            /// null unless it is assigned too.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongtien { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> dotluong { get; set; }
            
            /// <summary>
            /// Shares the one-digit, scale-0 shape of dotluong, so values up to magnitude 9 match;
            /// nothing here limits it further.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> truc24h { get; set; }
        }
}
