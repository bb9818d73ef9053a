/*
 * Holds one row of the hrm schema as a plain data object. The class attribute names the schema,
 * and each property's PELBETORAttribute declares that column's data type and its length or
 * precision for any code that reads those attributes. Every property starts as null, because the
 * constructor is empty and no property has an initializer.
 */
using PELBETOR.Common;
using PELBETOR.Entity;
using System;
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class qtdaotao
    {
        public qtdaotao()
        {
        }
        /// <summary>
        /// Precision 32 with scale 0 declares a whole number of up to 32 digits; because the value
        /// is a nullable decimal, a new row has no id until one is set.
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
        public string maxl
        {
            get;
            set;
        }
        /// <summary>
        /// Declared as a DateTime column; being nullable, an unset date stays null instead of
        /// DateTime.MinValue.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.DateTime)]
        public Nullable<DateTime> ngaycapbang
        {
            get;
            set;
        }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.String, character_maximum_length_option = 20)]
        public string trangthai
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
