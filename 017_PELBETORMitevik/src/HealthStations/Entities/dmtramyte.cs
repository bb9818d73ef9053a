/*
 * Describes one health-station row in schema f0danhmuc, built like dmbenhvien: the key matramyte
 * and the name tentramyte. Both default to "" and carry matching StringLength and
 * PELBETORAttribute limits of 20 and 100.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using PELBETOR.Common;

namespace PELBETOR.Mitevik.F0.Entities
{
    [Category("f0danhmuc"), PELBETORAttributeOfClass(SchemaName = "f0danhmuc")]
    public partial class dmtramyte
    {
        /// <summary>
        /// Oid carries no PELBETORAttribute. matramyte is the declared key.
        /// </summary>
        public Int64 Oid { get; set; }

        /// <summary>
        /// Same name and 20-character length as dmbenhnhan.matramyte, which forms half of the
        /// patient key there.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã trạm", Description = "Mã trạm", GroupName = "varchar(20)")]
        [StringLength(20)]
        [PELBETORAttribute(IsEmpty=true, IsPrimaryKey = true, vdata_type = v_Data_type.character_varying_type, field_description="Mã xã", character_maximum_length_option=20)]
        public String matramyte { get; set; } = "";
        [Display(AutoGenerateField = true, Name = "Tên trạm", Description = "Tên trạm", GroupName = "varchar(100)")]
        [StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Tên trạm", character_maximum_length_option = 100)]
        public String tentramyte { get; set; } = "";
    }
}
