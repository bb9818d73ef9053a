/*
 * Declares chuky, a row in the hrm schema with the text fields mabc, tenbc, macotbc, giatri and
 * nguoiky plus two small whole-number fields, stt and ngungsudung. It does nothing beyond holding
 * values.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class chuky
    {
        public chuky()
        {}

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 50)]
        public string mabc{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string tenbc{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string macotbc{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string giatri{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string nguoiky{ get; set; }

        /// <summary>
        /// stt is NUMERIC(5,0), which means whole numbers up to 99999 in magnitude.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 5, numeric_scale_option = 0)]
        public decimal? stt{ get; set; }

        /// <summary>
        /// ngungsudung is a one-digit whole number, not a boolean. Besides 0 and 1, the declared
        /// shape also allows values such as 2 or 9, as well as null.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? ngungsudung{ get; set; }
    }
}
