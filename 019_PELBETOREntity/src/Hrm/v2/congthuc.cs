/*
 * Declares congthuc, a row in the hrm schema. It links a columnname of up to 50 characters to a
 * diengiai and a congthuc_ text, each of up to 255 characters, together with the one-digit values
 * loai and khoantru and a nullable hienthi flag.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class congthuc
    {
        public congthuc()
        {}

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 50)]
        public string columnname{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string diengiai{ get; set; }

        /// <summary>
        /// The underscore is needed because C# does not allow a member to share its enclosing
        /// type's name.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string congthuc_{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? loai{ get; set; }

        /// <summary>
        /// hienthi is the only property declared BOOLEAN among these classes. As a bool?, it has
        /// three states: true, false and null.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.BOOLEAN)]
        public bool? hienthi{ get; set; }

        /// <summary>
        /// khoantru is a one-digit whole number, not a boolean, so it can hold values other than 0
        /// and 1.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.NUMERIC, numeric_precision_option = 1, numeric_scale_option = 0)]
        public decimal? khoantru{ get; set; }
    }
}
