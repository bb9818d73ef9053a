/*
 * Maps one row of table module in schema public through PELBETORAttributeOfClass, with a
 * PELBETORAttribute on each property giving its column type. Of the eight properties, only name
 * and version_file are shown when fields are generated automatically; the other six stay hidden.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.HosAdmin
{
    [PELBETORAttributeOfClass(SchemaName = "public", TableName = "module")]
    public class Emodule
    {
        public Emodule()
        {
        }

        /// <summary>
        /// Each string column here is character varying with a maximum of 255; this class does no
        /// length check.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Tên tập tin", Description = "Tên tập tin")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string name { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = true, Name = "Phiên bản", Description = "Phiên bản")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string version_file { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Phân hệ", Description = "Phân hệ")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string module { get; set; }


        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Đường dẫn", Description = "Đường dẫn")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string folder { get; set; }

        /// <summary>
        /// Separate from version_file and sharing its display name, but only version_file is shown.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Phiên bản", Description = "Phiên bản")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string version { get; set; }

        /// <summary>
        /// numeric(20,6) holds up to 14 digits before the point and 6 after; decimal? lets a row
        /// have no value, read as null.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Oid", Description = "Oid large object")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.numeric, numeric_precision_option = 20, numeric_scale_option = 6)]
        public decimal? noid { get; set; }

        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Tên thực thi", Description = "Tên tập tin thực thi")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string run { get; set; }

        /// <summary>
        /// Kept as text; nothing here computes or compares it.
        /// </summary>
        [System.ComponentModel.DataAnnotations.Display(AutoGenerateField = false, Name = "Md5", Description = "Md5")]
        [PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.character_varying, character_maximum_length_option = 255)]
        public string md5 { get; set; }


    }
}
