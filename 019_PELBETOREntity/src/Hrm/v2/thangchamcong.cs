/*
 * Holds one hrm-schema row: a thangnam text of at most 7 characters, four one-digit numeric
 * fields, a tungay and denngay date pair, seven decimal amounts declared with precision 14 and
 * scale 2, and a few other sized decimals. The class stores values and does no arithmetic, so
 * nothing here keeps the amounts consistent with one another. The column types and sizes sit in
 * each property's PELBETORAttribute for code that reads them, and every property is null after the
 * empty constructor runs.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class thangchamcong
    {
        public thangchamcong()
        {
        }
        /// <summary>
        /// thangnam is limited to 7 characters, the shortest string declaration among these
        /// entities.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 7)]
        public string thangnam
        {
            get;
            set;
        }
        /// <summary>
        /// khoa, chamcong, themgio and luong below each declare one whole digit with scale 0, held
        /// as nullable decimals so that an unset value is null, not 0.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> khoa
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> chamcong
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> themgio
        {
            get;
            set;
        }
        /// <summary>
        /// tungay and denngay are stored independently; nothing here requires tungay to be earlier
        /// or both to be set.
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
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> luong
        {
            get;
            set;
        }
        /// <summary>
        /// Precision 14 and scale 2 allow 12 integer digits and 2 decimals, for example 1234567.89;
        /// the six properties that follow share this declaration.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhxhdonvi
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhytdonvi
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhtndonvi
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhxhnhanvien
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhytnhanvien
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhtnnhanvien
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 2)]
        public Nullable<decimal> bhxhdonvigiulai
        {
            get;
            set;
        }
        /// <summary>
        /// Scale 0 with precision 14 declares whole amounts of up to 14 digits, matching luongtt in
        /// qthuongluong.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 14, numeric_scale_option = 0)]
        public Nullable<decimal> luongtt
        {
            get;
            set;
        }
        /// <summary>
        /// Precision 6 and scale 2 leave 4 integer digits, so the largest declared value is 9999.99
        /// and 12.50 fits.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 6, numeric_scale_option = 2)]
        public Nullable<decimal> ptram_pctruc
        {
            get;
            set;
        }
        /// <summary>
        /// Precision 4 with scale 0 declares a whole number of up to 9999.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 4, numeric_scale_option = 0)]
        public Nullable<decimal> dotluong
        {
            get;
            set;
        }
    }
}
