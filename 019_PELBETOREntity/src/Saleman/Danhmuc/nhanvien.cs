/*
 * Defines the employee row in the danhmuc schema, keyed by the 3-character manv rather than an id
 * column. It holds contact fields, a login name, a matkhau text, a gender and a work status typed
 * directly as enums, and an idloai declaring a foreign key to loainhanvien.id. hoadon.manv
 * declares a foreign key to manv here.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục nhóm nhân viên 
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class nhanvien
    {
        public long oid { get; set; }
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false, IsPrimaryKey = true,
            character_maximum_length_option = 3, field_description = "Mã nhân viên")]
        public string manv { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false,
            character_maximum_length_option = 50, field_description = "Họ tên ")]
        public string hoten { get; set; } = "";

        /// <summary>
        /// Typed as v_Gioitinh while the attribute declares a 10-character string. The member names
        /// Nam and Nu fit that length, and Rule.v_GioitinhToString gives their display text.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false,
            character_maximum_length_option = 10, field_description = "Giới tính ")]
        public v_Gioitinh vgioitinh { get; set; } = v_Gioitinh.Nam;

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string, IsEmpty = false,
            character_maximum_length_option = 50, field_description = "Tài khoản")]
        public string taikhoan { get; set; } = "";

        /// <summary>
        /// Declared up to 500 characters and without IsEmpty = false, unlike taikhoan above.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 500, field_description = "Mật khẩu Md5")]
        public string matkhau { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 255, field_description = "Địa chỉ")]
        public string diachi { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 20, field_description = "Điện thoại di động")]
        public string mobile { get; set; } = "";


        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 20, field_description = "Điện thoại")]
        public string phone { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 50, field_description = "Email")]
        public string mail { get; set; }= "";

        /// <summary>
        /// The link to loainhanvien.id is declared with foreignkey_onupdate true and
        /// foreignkey_ondelete false, and its length of 3 matches that key.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
            character_maximum_length_option = 3, field_description = "Mã loại nhân viên", IsForeignKey = true,
            foreignkey_table = "danhmuc.loainhanvien", foreignkey_column = "id", foreignkey_ondelete = false, foreignkey_onupdate = true)]
        public string idloai { get; set; } = "";

        /// <summary>
        /// Declared as a 20-character string. Unlike the vHieuluc pattern in the other catalog
        /// classes, this enum has no fallback getter, and Rule.v_NhanvienToString gives its display
        /// text.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
           character_maximum_length_option = 20, field_description = "Trạng thái")]
        public v_Nhanvien vnhanvien { get; set; } = v_Nhanvien.Lamviec;
        /// <summary>
        /// Optional binary image, left null by default.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, vdata_type = PELBETOR.Common.v_Data_type.v_binary, field_description = "Hình ảnh ")]
        public byte[] imgage { get; set; }
    }

}
