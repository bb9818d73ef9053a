/*
 * Maps one row of danhmuc.dmbacsi: the mabacsi key, hoten, three separate default flags and a
 * chuky byte array. DentalCatalog caches every row in Dmbacsis and returns hoten and chuky by
 * mabacsi. GetDefault reads one of the three flags, depending on which v_DMDefault value is
 * requested.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Mitevik.Dental.Class
{
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class dmbacsi
    {
        /// <summary>
        /// mabacsi is the key matched with == by GetHotenbacsi and GetChukybacsi, and it is the
        /// value GetDefault returns for the three dmbacsi cases.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)", Description = "Mã số")]
        [StringLength(20)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 20, field_description = "Mã số", IsPrimaryKey = true)]
        public string mabacsi { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Tên bác sĩ", GroupName = "varchar(100)", Description = "Tên bác sĩ")]
        [StringLength(100)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 100, field_description = "Tên bác sĩ")]
        public string hoten { get; set; } = "";

        /// <summary>
        /// Each flag is read only by its own GetDefault case (dmbacsi_chidinh, dmbacsi_thuchien,
        /// dmbacsi_kiemtra), so one row may be the default for any mix of the three.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mặc định chọn chỉ định", GroupName = "BOOLEAN", Description = "Mặc định chọn chỉ định")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh_chidinh { get; set; } = false;

        [Display(AutoGenerateField = true, Name = "Mặc định chọn thực hiện", GroupName = "BOOLEAN", Description = "Mặc định chọn thực hiện")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh_thuchien { get; set; } = false;

        [Display(AutoGenerateField = true, Name = "Mặc định chọn kiểm tra", GroupName = "BOOLEAN", Description = "Mặc định chọn kiểm tra")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh_kiemtra { get; set; } = false;

        public Int64 Oid { get; set; }

        /// <summary>
        /// chuky has no initialiser, so it stays null when the column is null, and GetChukybacsi
        /// passes it through unchanged.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chữ ký", GroupName = "BYTEA", Description = "Chữ ký")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbytes, IsEmpty = true, field_description = "Chữ ký")]
        public byte[] chuky { get; set; }
    }
}
