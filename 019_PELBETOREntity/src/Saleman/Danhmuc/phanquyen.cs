/*
 * Defines a permission row in the danhmuc schema with no oid column. Four properties are marked
 * IsPrimaryKey, so a row is declared unique by manv, taikhoan, key and keygroup together. The xem
 * flag is the only boolean.
 */
using PELBETOR.Common;


namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục nhân viên phân quyền
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class phanquyen
    {
        /// <summary>
        /// No initializer, so manv and the other strings start as null. manv here declares no
        /// foreign key, unlike hoadon.manv.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false, IsPrimaryKey = true,
            character_maximum_length_option = 3, field_description = "Mã nhân viên")]
        public string manv { get; set; } 

       

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false, IsPrimaryKey = true,
            character_maximum_length_option = 50, field_description = "Tài khoản")]
        public string taikhoan { get; set; }

        /// <summary>
        /// Up to 255 characters, as is keygroup below.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false, IsPrimaryKey = true,
            character_maximum_length_option = 255, field_description = "Khóa phân quyền")]
        public string key { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false, IsPrimaryKey = true,
           character_maximum_length_option = 255, field_description = "Khóa phân quyền theo nhóm")]
        public string keygroup { get; set; }

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false,
            character_maximum_length_option = 500, field_description = "Diễn giải")]
        public string diengiai { get; set; }

        /// <summary>
        /// A bool rather than bool?, so it defaults to false.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_bool, 
          field_description = "Quyền xem")]
        public bool xem { get; set; }

    }
}
