/*
 * Holds one row of the hrm schema with three text fields and one date, all null until set; unlike
 * the other classes here, it has no madv or madvcha.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class thoiviec
        {
        	public thoiviec() { }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            /// <summary>
            /// Declared as Date, but a DateTime also carries a time of day, which this class
            /// neither strips nor checks.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Date)]
            public Nullable<DateTime> ngay { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string socv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 255)]
            public string lydo { get; set; }
            
        }
}
