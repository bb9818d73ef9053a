/*
 * Declares chucnang, a text-only row in the hrm schema with two 20-character fields, chucnang_ and
 * menucha, and two 255-character fields, diengiai and tenmenucha.
 */
namespace PELBETOR.Entity.Hrm.v2
{
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class chucnang
    {
        public chucnang()
        {}

        /// <summary>
        /// The trailing underscore is needed because C# does not allow a member to have the same
        /// name as its enclosing type.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string chucnang_{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string diengiai{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 20)]
        public string menucha{ get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.CHARACTER_VARYING, character_maximum_length_option = 255)]
        public string tenmenucha{ get; set; }
    }
}
