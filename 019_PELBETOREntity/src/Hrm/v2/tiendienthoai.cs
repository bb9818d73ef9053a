/*
 * Holds one row of the hrm schema with no behavior: four 20-character codes, a 7-character
 * thangnam, three 14-digit whole amounts, a note and a one-digit dotluong, all null until set.
 */
using PELBETOR.Common;
using System;

namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    	public class tiendienthoai
        {
        	public tiendienthoai() { }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string manv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madv { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 7)]
            public string thangnam { get; set; }
            
            /// <summary>
            /// A fourth 20-character code alongside manv, madv and madvcha; of the classes in this
            /// folder, only this one carries it.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string macv { get; set; }
            
            /// <summary>
            /// tien, truylanh and tongtien are three separately stored whole amounts of up to 14
            /// digits each.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tien { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 20)]
            public string madvcha { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> truylanh { get; set; }
            
            [PELBETORAttribute(vdata_type = v_Data_type.Character, character_maximum_length_option = 255)]
            public string ghichu { get; set; }
            
            /// <summary>
            /// Not computed here: with tien at 200000 and truylanh at 50000, tongtien stays null
            /// until something assigns it, and nothing in the class relates it to the other two.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 14, numeric_scale_option = 0)]
            public Nullable<decimal> tongtien { get; set; }
            
            /// <summary>
            /// Same one-digit, scale-0 declaration as dotluong in tienan and tienabc, so its
            /// magnitude is at most 9.
            /// </summary>
            [PELBETORAttribute(vdata_type = v_Data_type.Numeric, numeric_precision_option = 1, numeric_scale_option = 0)]
            public Nullable<decimal> dotluong { get; set; }
        }
}
