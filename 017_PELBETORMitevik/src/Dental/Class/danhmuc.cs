/*
 * Declares four classes, one per danhmuc table named in its region, that DentalCatalog loads,
 * caches and searches. The PELBETORAttribute values describe each column's stored type, length and
 * key. Display supplies a caption, and GroupName states the SQL type shown beside it.
 */
using PELBETOR.Common;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;


namespace PELBETOR.Mitevik.Dental.Class
{
    #region danhmuc.vitrilaymau
    /// <summary>
    /// The four catalogs in this file share one shape: a maso key, diengiai text and a macdinh
    /// default flag. GetDefault reads maso and macdinh by name, and the Getdiengiai lookups match
    /// on maso.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class vitrilaymau
    {
        /// <summary>
        /// maso is the key. Its length of 20 appears in StringLength, GroupName and
        /// character_maximum_length_option, so a change has to be made in all three to stay
        /// consistent.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)", Description = "Mã số")]
        [StringLength(20)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 20, field_description = "Mã số", IsPrimaryKey = true)]
        public string maso { get; set; } = "";

        /// <summary>
        /// diengiai is the value the Getdiengiai lookups return; it is initialised to "" so a new
        /// object holds empty text instead of null.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Diễn giải", GroupName = "varchar(100)", Description = "Diễn giải")]
        [StringLength(100)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 100, field_description = "Tên bác sĩ")]
        public string diengiai { get; set; } = "";

        /// <summary>
        /// macdinh is nullable but starts false; GetDefault passes it through toBool, so only a
        /// value that converts to true selects the entry.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mặc định chọn", GroupName = "BOOLEAN", Description = "Mặc định chọn")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh { get; set; } = false;

        /// <summary>
        /// Oid carries no attributes. It is filled from the oid column if the JSON conversion
        /// matches names regardless of case, as Json.NET does by default.
        /// </summary>
        public Int64 Oid { get; set; }
    }
    #endregion

    #region danhmuc.chandoan
    /// <summary>
    /// Looked up by maso through GetdiengiaiDmchandoan, and its default is chosen by GetDefault.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class chandoan
    {
        /// <summary>
        /// GetdiengiaiDmchandoan compares maso with ==, so case and trailing spaces must match the
        /// stored key exactly.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)", Description = "Mã số")]
        [StringLength(20)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 20, field_description = "Mã số", IsPrimaryKey = true)]
        public string maso { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Diễn giải", GroupName = "varchar(100)", Description = "Diễn giải")]
        [StringLength(100)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 100, field_description = "Tên bác sĩ")]
        public string diengiai { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Mặc định chọn", GroupName = "BOOLEAN", Description = "Mặc định chọn")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh { get; set; } = false;

        public Int64 Oid { get; set; }
    }
    #endregion

    #region danhmuc.loaimau
    /// <summary>
    /// Looked up by maso through GetdiengiaiDmloaimau, and its default is chosen by GetDefault.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class loaimau
    {
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)", Description = "Mã số")]
        [StringLength(20)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 20, field_description = "Mã số", IsPrimaryKey = true)]
        public string maso { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Diễn giải", GroupName = "varchar(100)", Description = "Diễn giải")]
        [StringLength(100)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 100, field_description = "Tên bác sĩ")]
        public string diengiai { get; set; } = "";

        /// <summary>
        /// When several loaimau rows have macdinh true, GetDefault(v_DMDefault.loaimau) returns the
        /// maso of whichever was loaded first. The query has no ORDER BY, so that is whatever order
        /// PostgreSQL returns.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mặc định chọn", GroupName = "BOOLEAN", Description = "Mặc định chọn")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh { get; set; } = false;

        public Int64 Oid { get; set; }
    }
    #endregion

    #region danhmuc.noiguimau
    /// <summary>
    /// Looked up by maso through GetdiengiaiDmnoiguimau, and its default is chosen by GetDefault.
    /// </summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class noiguimau
    {
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)", Description = "Mã số")]
        [StringLength(20)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 20, field_description = "Mã số", IsPrimaryKey = true)]
        public string maso { get; set; } = "";

        /// <summary>
        /// This diengiai is what GetdiengiaiDmnoiguimau returns for a matching maso; it is limited
        /// to 100 characters like the others.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Diễn giải", GroupName = "varchar(100)", Description = "Diễn giải")]
        [StringLength(100)]
        [PELBETORAttribute(vdata_type = v_Data_type.text, IsEmpty = true, character_maximum_length_option = 100, field_description = "Tên bác sĩ")]
        public string diengiai { get; set; } = "";

        [Display(AutoGenerateField = true, Name = "Mặc định chọn", GroupName = "BOOLEAN", Description = "Mặc định chọn")]
        [PELBETORAttribute(vdata_type = v_Data_type.fbool, IsEmpty = true, field_description = "Mặc định chọn")]
        public bool? macdinh { get; set; } = false;

        public Int64 Oid { get; set; }
    }
    #endregion
}
