/*
 * Describes one hospital row in schema f0danhmuc: a 20-character code mabv flagged as primary key
 * and a name tenbv of up to 100 characters. Both strings start as "", so a new object has an empty
 * code rather than null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using PELBETOR.Common;


namespace PELBETOR.Mitevik.F0.Entities
{
    [Category("f0danhmuc"), PELBETORAttributeOfClass(SchemaName = "f0danhmuc")]
    public partial class dmbenhvien
    {
        /// <summary>
        /// Oid carries no PELBETORAttribute. mabv is the declared key.
        /// </summary>
        public Int64 Oid { get; set; }

        /// <summary>
        /// The only key column; StringLength and the PELBETORAttribute each set the 20-character
        /// limit, so they must change together.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã bệnh viện", Description = "Mã bệnh viện", GroupName = "varchar(20)")]
        [StringLength(20)]
        [PELBETORAttribute(IsEmpty=true, IsPrimaryKey = true, vdata_type = v_Data_type.character_varying_type, field_description="Mã xã", character_maximum_length_option=20)]
        public String mabv { get; set; } = "";
        [Display(AutoGenerateField = true, Name = "Tên bệnh viện", Description = "Tên bệnh viện", GroupName = "varchar(100)")]
        [StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Tên trạm", character_maximum_length_option = 100)]
        public String tenbv { get; set; } = "";
    }
}
