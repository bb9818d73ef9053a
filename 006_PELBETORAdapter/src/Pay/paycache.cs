/*
 * Describes the pay.paycache table for the attribute-driven table check run by Cache: a string id
 * column of at most 50 characters that is the primary key, and a text value column.
 */
using PELBETOR.Common;

namespace PELBETOR.Adapter.Pay
{
    #region pay.paycache
    [PELBETORAttributeOfClass(SchemaName = "pay")]
    public class paycache
    {
        public paycache() { }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.character_varying, character_maximum_length_option = 50, field_description = "id cache")]
        public string id { get; set; }

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.text, field_description = "Giá trị")]
        public string value { get; set; }


    }
    #endregion
}
