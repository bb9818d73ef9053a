/*
 * Carries one hrm-schema record made of text codes, decimal amounts with stated precision and
 * scale, a date and a one-digit trangthai, with no logic of its own. Reading code learns each
 * column's type and size from the PELBETORAttribute on its property; the class only stores the
 * values. An instance built by the empty constructor has every property null.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class qthuongluong
    {
        public qthuongluong()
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
        public string loaicc
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string mabac
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string mangach
        {
            get;
            set;
        }
        /// <summary>
        /// Precision 14 and scale 2 declare up to 12 digits before the point and 2 after, so 123.45
        /// fits while a third decimal place exceeds the declared scale.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> phantram
        {
            get;
            set;
        }
        /// <summary>
        /// Scale 6 leaves 8 integer digits, so 2.345678 fits within the declared size but
        /// 123456789.5 does not.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 6)]
        public Nullable<decimal> heso
        {
            get;
            set;
        }
        /// <summary>
        /// Scale 0 declares whole numbers of up to 14 digits; mucluong below carries the same
        /// declaration.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 0)]
        public Nullable<decimal> luongtt
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 0)]
        public Nullable<decimal> mucluong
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
        /// <summary>
        /// Precision 1 with scale 0 declares a single whole digit, held in a nullable decimal
        /// rather than an int.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> trangthai
        {
            get;
            set;
        }
    }
}
