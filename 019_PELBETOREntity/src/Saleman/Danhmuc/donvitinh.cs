/*
 * Defines the unit row in the danhmuc schema: a 3-character id key, a name of up to 50 characters,
 * and a status held as text in vHieuluc with hieuluc as its typed view. hanghoa.iddvt declares a
 * foreign key to this id.
 */
using PELBETOR.Common;


namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục Đơn vị tính
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class donvitinh
    {
        public long oid { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã đơn vị tính")]
        public string id { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, 
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 50, column_default = "", field_description = "Tên đơn vị tính")]
        public string diengiai { get; set; } = "";

        //Trang thai
        [PELBETOR.Common.PELBETORAttribute( vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } = v_Hieuluc.Sudung.ToString();

        /// <summary>
        /// Typed view over vHieuluc. Both directions go through the string, so setting Ngungsudung
        /// stores "Ngungsudung" and reading converts that text back.
        /// </summary>
        public v_Hieuluc hieuluc
        {
            set
            {
                vHieuluc = value.ToString();
            }
            get
            {
                try
                {
                    return vHieuluc.ToEnum<v_Hieuluc>();
                }
                catch
                {
                    // If the conversion throws, the stored text is left unchanged and Sudung is
                    // reported instead.
                    return v_Hieuluc.Sudung;
                }
            }
        }
    }
}
