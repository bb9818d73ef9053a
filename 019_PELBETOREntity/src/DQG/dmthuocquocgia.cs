using PELBETOR.Common;

namespace PELBETOR.Entity.DQG
{
    /// <summary>
    /// Danh mục thuốc quốc gia
    /// </summary>
    [PELBETORAttributeOfClass(SchemaName = "duocquocgia")]
    public class dmthuocquocgia
    {
        /// <summary>
        /// Mã thuốc
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, IsPrimaryKey = true, character_maximum_length_option = 20, field_description = "Mã thuốc")]
        public string mathuoc { get; set; } = "";
        /// <summary>
        /// Tên thuốc
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Tên thuốc")]
        public string tenthuoc { get; set; } = "";
        /// <summary>
        /// Số đăng ký
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Số đăng ký")]
        public string sodangky { get; set; } = "";
        /// <summary>
        /// Hoạt chất chính
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Hoạt chất chính")]
        public string hoatchatchinh { get; set; } = "";
        /// <summary>
        /// Hàm lượng
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Hàm lượng")]
        public string hamluong { get; set; } = "";
        /// <summary>
        /// Quy cách đóng gói
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Quy cách đóng gói")]
        public string quicachdonggoi { get; set; } = "";
        /// <summary>
        /// Hãng sản xuất
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Hãng sản xuất")]
        public string hangsanxuat { get; set; } = "";
        /// <summary>
        /// Nước sản xuất
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Nước sản xuất")]
        public string nuocsanxuat { get; set; } = "";
        /// <summary>
        /// Đơn vị tính
        /// </summary>
        [PELBETORAttribute(vdata_type = v_Data_type.nvarchar, character_maximum_length_option = 1000, field_description = "Đơn vị tính")]
        public string donvitinh { get; set; } = "";
    }
}
