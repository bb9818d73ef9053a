/*
 * Describes one patient row in schema f0phatsinh: identity and contact details, treatment dates,
 * dose and death flags, CT values, hospital transfer and a relative's details. Each
 * PELBETORAttribute records column type, length, precision and key flag. Because both id and
 * matramyte are flagged IsPrimaryKey, a patient is told apart by the pair, so one id can appear
 * under two stations. Text properties start as "" or null depending on the property, and the three
 * Boolean? flags start as false rather than null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations.Schema;
using PELBETOR.Common;


namespace PELBETOR.Mitevik.F0.Entities
{
    [Category("f0phatsinh"), PELBETORAttributeOfClass(SchemaName = "f0phatsinh")]
    public partial class dmbenhnhan
    {
        /// <summary>
        /// Oid carries no PELBETORAttribute. The key columns for the mapping are id and matramyte.
        /// </summary>
        public Int64 Oid { get; set; }
        /// <summary>
        /// StringLength(20) is checked only when DataAnnotations validation runs, so a longer
        /// string can still be assigned to the property.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã số bệnh nhân", Description = "Mã số bệnh nhân", GroupName = "varchar(20)")]
        [StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.character_varying_type, field_description = "Mã số bệnh nhân", character_maximum_length_option = 20)]
        public String id { get; set; } = "";
        /// <summary>
        /// Defaults to "" rather than null, so reading hoten on a new object gives an empty string;
        /// StringLength and the PELBETORAttribute both set the limit of 100.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Họ tên bệnh nhân", Description = "Họ tên bệnh nhân", GroupName = "varchar(100)")]
        [StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Họ tên bệnh nhân", character_maximum_length_option = 100)]
        public String hoten { get; set; } = "";

        /// <summary>
        /// ngaysinh, gioitinh, diachi and dienthoai have Display metadata but no PELBETORAttribute.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày sinh", Description = "Ngày sinh", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        public DateTime? ngaysinh { get; set; }= null;
        /// <summary>
        /// numeric(1,0) in the Display text allows one digit and no fraction, so decimal? can hold
        /// a value such as 1.5 that the column type cannot.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Giới tính", Description = "Giới tính (0:Nữ,1:Nam)", GroupName = "numeric(1,0)")]
        public decimal? gioitinh { get; set; }= null;
        /// <summary>
        /// diachi and dienthoai default to null while id and hoten default to "", so code reading
        /// text columns has to handle both null and empty.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Địa chỉ", Description = "Địa chỉ", GroupName = "varchar(255)")]
        [StringLength(255)]
        public String diachi { get; set; } =null;
        [Display(AutoGenerateField = true, Name = "Điện thoại", Description = "Điện thoại", GroupName = "varchar(20)")]
        [StringLength(20)]
        public String dienthoai { get; set; } = null;
        /// <summary>
        /// ngaybd and ngaykt are both null until set, and this class does not compare them, so
        /// ngaykt may hold any date relative to ngaybd.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày bắt đầu điều trị", Description = "Ngày bắt đầu điều trị", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.date_type, field_description = "Ngày bắt đầu điều trị")]
        public DateTime? ngaybd { get; set; } = null;

        /// <summary>
        /// Although declared Boolean?, the flag starts as false, so it is null only if a caller or
        /// loader assigns null.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tiêm vắc xin mũi 1", Description = "Tiêm vắc xin mũi 1", GroupName = "BOOLEAN")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.boolean_type, field_description = "Tiêm vắc xin mũi 1")]
        public Boolean? vacxin1 { get; set; }= false;
        /// <summary>
        /// Independent of vacxin1; nothing here links the two, so vacxin2 can be true while vacxin1
        /// is false.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Tiêm vắc xin mũi 2", Description = "Tiêm vắc xin mũi 2", GroupName = "BOOLEAN")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.boolean_type, field_description = "Tiêm vắc xin mũi 2")]
        public Boolean? vacxin2 { get; set; }= false;
        [Display(AutoGenerateField = true, Name = "Tử vong", Description = "Tử vong", GroupName = "BOOLEAN")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.boolean_type, field_description = "Tử vong")]
        public Boolean? tuvong { get; set; }= false;
        [Display(AutoGenerateField = true, Name = "Ngày kết thúc điều trị", Description = "Ngày kết thúc điều trị", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.date_type, field_description = "Ngày kết thúc điều trị")]
        public DateTime? ngaykt { get; set; } = null;
        [Display(AutoGenerateField = true, Name = "Ngày xét nghiệm PCR", Description = "Ngày xét nghiệm PCR", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.date_type, field_description = "Ngày xét nghiệm PCR")]
        public DateTime? ngaypcr { get; set; } = null;
        /// <summary>
        /// numeric(4,2) keeps four digits, two after the point, so the largest value is 99.99:
        /// 23.45 fits, while 123.4 needs five digits and exceeds the column even though decimal?
        /// accepts it.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chỉ số CT bắt đầu", Description = "Chỉ số CT bắt đầu", GroupName = "numeric(4,2)")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.numeric_type, field_description = "Chỉ số CT bắt đầu", numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? chisoctbd { get; set; }= null;
        /// <summary>
        /// Same precision and scale as chisoctbd, so both CT values sit on the same two-decimal
        /// scale; null when unset.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Chỉ số CT kết thúc", Description = "Chỉ số CT kết thúc", GroupName = "numeric(4,2)")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.numeric_type, field_description = "Chỉ số CT kết thúc", numeric_precision_option = 4, numeric_scale_option = 2)]
        public decimal? chisoctkt { get; set; }= null;
        /// <summary>
        /// TransferDate and noichuyen_mabv describe the move to hospital. noichuyen_mabv holds a
        /// code in the same 20-character form as dmbenhvien.mabv.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày chuyển viện", Description = "Ngày chuyển viện", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.date_type, field_description = "Ngày chuyển viện")]
        public DateTime? TransferDate { get; set; } = null;
        /// <summary>
        /// noichuyen_mabv has no PELBETORAttribute and defaults to null.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã bệnh viện chuyển viện", Description = "Mã bệnh viện chuyển viện", GroupName = "varchar(20)")]
        [StringLength(20)]
        public String noichuyen_mabv { get; set; } = null;
        /// <summary>
        /// The longest text column at 1000 characters; it defaults to "".
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ghi chú", Description = "Ghi chú", GroupName = "varchar(1000)")]
        [StringLength(1000)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Ghi chú", character_maximum_length_option = 1000)]
        public String ghichu { get; set; } = "";
        /// <summary>
        /// Its 20-character form matches dmtramyte.matramyte, where that column is the only key.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Mã trạm y tế quản lý", Description = "Mã trạm y tế quản lý", GroupName = "varchar(20)")]
        [StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.character_varying_type, field_description = "Mã trạm quản lý", character_maximum_length_option = 20)]
        public String matramyte { get; set; } = "";
        /// <summary>
        /// Defaults to null although nguoinha_hoten defaults to ""; the limit of 20 matches
        /// dienthoai.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Điện thoại người nhà", Description = "Điện thoại người nhà", GroupName = "varchar(20)")]
        [StringLength(20)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Mã số bệnh nhân", character_maximum_length_option = 20)]
        public String nguoinha_dienthoai { get; set; } = null;

        [Display(AutoGenerateField = true, Name = "Họ tên người nhà bệnh nhân", Description = "Họ tên người nhà bệnh nhân", GroupName = "varchar(100)")]
        [StringLength(100)]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.character_varying_type, field_description = "Họ tên người nhà bệnh nhân", character_maximum_length_option = 100)]
        public String nguoinha_hoten { get; set; } = "";

        /// <summary>
        /// Nullable and null by default, so a missing birth date stays unset rather than becoming
        /// DateTime.MinValue.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Ngày sinh người nhà", Description = "Ngày sinh người nhà", GroupName = "TIMESTAMP WITHOUT TIME ZONE")]
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.date_type, field_description = "Ngày sinh người nhà", character_maximum_length_option = 20)]
        public DateTime? nguoinha_ngaysinh { get; set; } = null;
    }
}
