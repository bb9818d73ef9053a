/*
 * Stores one hrm-schema row of four string properties with declared maximum lengths and no
 * behaviour; it matches thamgiabhtn property for property.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class thamgiabhxh
    {
        public thamgiabhxh()
        {
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string thangbd
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string sobhxh
        {
            get;
            set;
        }
        /// <summary>
        /// thangnghi declares a 255-character limit, against 20 for the other strings, making it
        /// the only column here sized for longer text.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 255)]
        public string thangnghi
        {
            get;
            set;
        }
    }
}
