using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using PELBETOR.Common;

namespace PELBETOR.Model.Mitevik.Dental
{
    /// <summary>Catalogues edited in the generic list form XFrmDanhMuc: a code and a name.</summary>
    [Category("danhmuc")]
    public class DMDanhMuc
    {
        /// <summary>
        /// GroupName holds the column's SQL type and Category the schema; derived catalogues
        /// inherit both columns.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = true, Name = "Mã số", GroupName = "varchar(20)")]
        public string ma { get; set; }

        [Display(AutoGenerateField = true, Name = "Tên", GroupName = "varchar(255)")]
        public string ten { get; set; }
    }

    /// <summary>Catalogues kept per staff member in a set order (XFrmDMTheoNVSTT).</summary>
    [Category("danhmuc")]
    public class DMTheoNVSTT : DMDanhMuc
    {
        /// <summary>
        /// Ties the row to a staff account.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Nhân viên", GroupName = "varchar(50)")]
        public string taikhoan { get; set; }

        /// <summary>
        /// numeric(5,0) holds whole numbers up to 99999; null means no position set.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "STT", GroupName = "numeric(5,0)")]
        public decimal? stt { get; set; }
    }

    /// <summary>
    /// Each empty subclass only names a separate catalogue that has its base's columns.
    /// </summary>
    [Category("danhmuc")] public class DMNoiDungHen : DMTheoNVSTT { }
    [Category("danhmuc")] public class DMHoiBenh : DMTheoNVSTT { }
    [Category("danhmuc")] public class DMICD : DMTheoNVSTT { }
    [Category("danhmuc")] public class DMLoiDan : DMTheoNVSTT { }
    [Category("danhmuc")] public class DMChiDinh : DMTheoNVSTT { }
    [Category("danhmuc")] public class DMPhanLoai : DMDanhMuc { }
    [Category("danhmuc")] public class DMNuocSX : DMDanhMuc { }
    [Category("danhmuc")] public class DMNhaCC : DMDanhMuc { }
    [Category("danhmuc")] public class DMDVT : DMDanhMuc { }
    [Category("danhmuc")] public class DMDuongDung : DMDanhMuc { }
    [Category("danhmuc")] public class DMBoCLS : DMDanhMuc { }
    [Category("danhmuc")] public class DMLoaiNV : DMDanhMuc { }
    [Category("danhmuc")] public class DMThuoc : DMDanhMuc { }

    /// <summary>The named settings that LibraryApp.ClsThamSo reads (current.system).</summary>
    [Category("current")]
    public class system
    {
        /// <summary>
        /// One row per setting name.
        /// </summary>
        [Key]
        [Display(AutoGenerateField = true, Name = "Tham số", GroupName = "varchar(100)")]
        public string tents { get; set; }

        [Display(AutoGenerateField = true, Name = "Giá trị", GroupName = "text")]
        public string giatri { get; set; }
    }

    /// <summary>Kinds of pooled-sample test (XFrmDMLoaiCLS).</summary>
    [Category("danhmuc")]
    [PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class DMLoaiCLS
    {
        /// <summary>
        /// Unlike the other catalogues, the columns are described by PELBETORAttribute;
        /// character_maximum_length_option sizes the varchar.
        /// </summary>
        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = true, vdata_type = v_Data_type.varchar, field_description = "Mã số", character_maximum_length_option = 20)]
        public string MaLoaiCLS { get; set; } = "";

        [PELBETORAttribute(IsEmpty = true, IsPrimaryKey = false, vdata_type = v_Data_type.varchar, field_description = "Tên loại", character_maximum_length_option = 255)]
        public string TenLoaiCLS { get; set; } = "";

        /// <summary>
        /// oid carries no attribute.
        /// </summary>
        public long oid { get; set; }
    }
}
