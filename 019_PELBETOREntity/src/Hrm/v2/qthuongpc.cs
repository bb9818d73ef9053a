/*
 * Stores one hrm-schema record with text codes, two scaled decimals, a date and two one-digit
 * numbers, and performs no computation. Its declarations for phantram, socv, ngay and trangthai
 * match those of the same-named properties in qthuongluong, so both classes describe those columns
 * the same way. A fresh instance has all properties null.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class qthuongpc
    {
        public qthuongpc()
        {
        }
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
        public string mapc
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> phantram
        {
            get;
            set;
        }
        /// <summary>
        /// Scale 6 within precision 14 declares 8 integer digits and 6 fractional digits; for
        /// example, 1.250000 fits.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 6)]
        public Nullable<decimal> hesopc
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string socv
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> ngay
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> trangthai
        {
            get;
            set;
        }
        /// <summary>
        /// Declared like trangthai: one whole digit with scale 0, kept as a nullable decimal so
        /// that an unset value reads as null rather than 0.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> pchienvat
        {
            get;
            set;
        }
    }
}
