/*
 * Defines the employee type row in the danhmuc schema: a 3-character id, a 50-character name and a
 * text status with a typed hieuluc view. nhanvien.idloai declares a foreign key to this id.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục quản lý nhân viên
    /// </summary>  
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class loainhanvien
    {
        public long oid { get; set; }
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,  IsPrimaryKey = true,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã loại")]
        public string id { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
           vdata_type = PELBETOR.Common.v_Data_type.v_string,
           character_maximum_length_option = 50, column_default = "", field_description = "Tên loại nhân viên")]
        public string diengiai { get; set; } = "";

       
        //Trang thai
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } = v_Hieuluc.Sudung.ToString();

        /// <summary>
        /// Setting hieuluc overwrites vHieuluc with the enum name. Reading parses vHieuluc each
        /// time, so there is no cached copy to keep in step.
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
                    // Conversion errors are not raised to callers; Sudung is returned instead.
                    return v_Hieuluc.Sudung;
                }
            }
        }
    }
}
