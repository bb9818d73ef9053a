/*
 * Maps to a table in the public schema: a required text key id of up to 3 characters and a
 * description of up to 50, plus oid, which has no attribute.
 */
using PELBETOR.Common;
namespace PELBETOR.Entity.AppTips
{
    #region PELBETOR_Version
    [PELBETORAttributeOfClass(SchemaName = "public")]
    public class version
    {
        [PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true, vdata_type = v_Data_type.Text, character_maximum_length_option = 3, column_default = "", field_description = "Mã đơn vị tính")]
        public string id { get; set; } = "";

        [PELBETORAttribute(IsEmpty = false, vdata_type = v_Data_type.Text, character_maximum_length_option = 50, column_default = "", field_description = "Tên đơn vị tính")]
        public string diengiai { get; set; } = "";
        public version() { }
        public long oid { get; set; }
    }
    #endregion
}
