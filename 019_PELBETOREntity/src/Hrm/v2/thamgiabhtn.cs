/*
 * Holds one hrm-schema row of four text properties and no logic; its property names and declared
 * lengths are identical to those in thamgiabhxh.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class thamgiabhtn
    {
        public thamgiabhtn()
        {
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }
        /// <summary>
        /// thangbd is declared as text of up to 20 characters rather than as a DateTime, so nothing
        /// here parses or checks it as a date.
        /// </summary>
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
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 255)]
        public string thangnghi
        {
            get;
            set;
        }
    }
}
