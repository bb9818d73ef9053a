/*
 * Holds one hrm-schema row made of a numeric manhom, a chucnang text code and six nullable Boolean
 * flags, and has no behaviour. Each flag can be true, false or null, and all of them start as
 * null, so code reading them has to decide how null is treated.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class quyennhom
    {
        public quyennhom()
        {
        }
        /// <summary>
        /// Precision 3 with scale 0 declares a whole number of at most three digits, so values up
        /// to 999.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 3, numeric_scale_option = 0)]
        public Nullable<decimal> manhom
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
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> xem
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> nhap
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> xoa
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> chinh
        {
            get;
            set;
        }
        /// <summary>
        /// Declared the same way as admin in quyendonvi: a nullable Boolean with no size option.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> admin
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Boolean)]
        public Nullable<bool> fullcontrol
        {
            get;
            set;
        }
    }
}
