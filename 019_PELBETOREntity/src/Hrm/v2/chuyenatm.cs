/*
 * Declares chuyenatm, a row in the hrm schema. It carries a dot and thangnam, a whole-number
 * tongtien of up to 14 digits, a noidung text of up to 255 characters, a columnname of up to 50
 * characters and a one-digit dotluong.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class chuyenatm
    {
        public chuyenatm()
        {}

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 2, numeric_scale_option = 0)]
        public decimal? dot{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 7)]
        public string thangnam{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 14, numeric_scale_option = 0)]
        public decimal? tongtien{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string noidung{ get; set; }

        /// <summary>
        /// columnname has the same 50-character width as columnname in congthuc.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 50)]
        public string columnname{ get; set; }

        /// <summary>
        /// dotluong is NUMERIC(1,0), which means one whole digit, so magnitudes up to 9. A null
        /// here is distinct from 0.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? dotluong{ get; set; }
    }
}
