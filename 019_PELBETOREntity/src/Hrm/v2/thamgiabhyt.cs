/*
 * Holds one hrm-schema row with three text codes and a pair of dates, carrying its column metadata
 * in attributes and no logic.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class thamgiabhyt
    {
        public thamgiabhyt()
        {
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }
        /// <summary>
        /// mathe and mabvdk share the 20-character declaration used for manv.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string mathe
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string mabvdk
        {
            get;
            set;
        }
        /// <summary>
        /// tungay and denngay are separate nullable DateTimes; this class does not check that one
        /// precedes the other, and either may stay null.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> tungay
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> denngay
        {
            get;
            set;
        }
    }
}
