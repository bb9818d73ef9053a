/*
 * Holds one hrm-schema row of text codes, two dates, a longer free-text field, a one-digit number
 * and another code, declaring each column through attributes without any behaviour. All properties
 * are null after construction, so callers set only the columns they have.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class thamgiatochuc
    {
        public thamgiatochuc()
        {
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string manv
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string matc
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string maloaitc
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string macvtc
        {
            get;
            set;
        }
        /// <summary>
        /// ngayvao and ngayvaochinhthuc are independent nullable DateTimes; no ordering between
        /// them is enforced here.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> ngayvao
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> ngayvaochinhthuc
        {
            get;
            set;
        }
        /// <summary>
        /// noivao is sized at 255 characters, the longest declaration in this class; every other
        /// string here is declared at 20.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 255)]
        public string noivao
        {
            get;
            set;
        }
        /// <summary>
        /// Precision 1 with scale 0 declares a single whole digit, such as 0 or 1, stored as a
        /// nullable decimal.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.Decimal, numeric_precision_option = 1, numeric_scale_option = 0)]
        public Nullable<decimal> sinhhoat
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string sothe
        {
            get;
            set;
        }
    }
}
