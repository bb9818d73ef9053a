using System;
using PELBETOR.Common;

namespace PELBETOR.Entity.Hrm.v2
{
    /// <summary>
    /// Access rights for each unit. madonvi is the only field marked as primary key in this file
    /// set, so each unit has one row.
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "hrm")]
    public class phanquyenhrm
    {
        public phanquyenhrm() {
            // Starts the key as an empty string rather than null, so a new instance always carries
            // a key value.
            this.madonvi = @"";
            // Rights default to off, so a new row grants nothing until the value is set.
            this.isadminlichtruc = false;
        }
        /// <summary>
        /// Sets the key to the given value, which may be null. The right is still off, as in the
        /// parameterless constructor.
        /// </summary>
        public phanquyenhrm(string _madonvi) {
            this.madonvi = _madonvi;
            this.isadminlichtruc = false;
        }
        /// <summary>
        /// This property has no column attribute, unlike the mapped fields.
        /// </summary>
        public long? oid { get; set; }
        /// <summary>
        /// 
        /// Table: phanquyenhrm
        /// Mã đơn vị
        /// COLUMNNAME: madonvi
        /// DataType: varchar
        /// Primary Key: True
        /// Allow NULL: True
        /// Character Max length : 20
        /// </summary>
        [PELBETORAttribute(
            IsPrimaryKey = true,
            vdata_type = v_Data_type.v_varchar,
            character_maximum_length_option = 20,         
            field_description = @"Mã đơn vị")]
        public String madonvi { get; set; }
        /// <summary>
        /// 
        /// Table: phanquyenhrm
        /// Quyền lịch trực
        /// COLUMNNAME: isadminlichtruc
        /// DataType: bit
        /// Primary Key: False
        /// Allow NULL: True
        /// Character Max length : 20
        /// </summary>
        [PELBETORAttribute(
            vdata_type = v_Data_type.v_bit,
            character_maximum_length_option = 20,         
            field_description = @"Quyền lịch trực")]
        public Boolean? isadminlichtruc { get; set; }
    }
}
