/*
 * Holds one hrm-schema row of two 20-character text codes and a nullable Boolean, with no id
 * property and no logic.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class quyendonvi
    {
        public quyendonvi()
        {
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string madvcha
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string chucnang
        {
            get;
            set;
        }
        /// <summary>
        /// A nullable bool has three states: true, false, and null when the value was never set,
        /// which is its state after construction.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> admin
        {
            get;
            set;
        }
    }
}
