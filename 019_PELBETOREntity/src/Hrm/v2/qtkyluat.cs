/*
 * Holds one hrm-schema record with an id and three text codes, declaring each column's type and
 * size through attributes and doing nothing else. Its properties match qtkhenthuong's by name and
 * type, but here manv also declares a maximum length of 20.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class qtkyluat
    {
        public qtkyluat()
        {
        }
        /// <summary>
        /// A new instance leaves id null; nothing in this class assigns it.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 32, numeric_scale_option = 0)]
        public Nullable<decimal> id
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string madv
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string madvcha
        {
            get;
            set;
        }
    }
}
