/*
 * Defines the goods group row in the danhmuc schema: a 3-character id, a 50-character name, a
 * required idnganh declared as a foreign key to nganhhang.id, a text status and an optional image.
 * hanghoa.idnhom declares a foreign key to this id, giving the chain hanghoa to nhomhang to
 * nganhhang.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục Ngành nhóm hàng
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class nhomhang
    {
        public long oid { get; set; }
        
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã nhóm")]
        public string id { get; set; }= "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, 
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 50, column_default = "", field_description = "Tên nhóm")]
        public string diengiai { get; set; } = "";

        /// <summary>
        /// IsEmpty = false marks idnganh as required, so every group is declared to belong to one
        /// nganhhang row. Its length of 3 matches nganhhang.id.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
        vdata_type = PELBETOR.Common.v_Data_type.v_string,
        character_maximum_length_option = 3, column_default = "", field_description = "Mã ngành", IsForeignKey = true,
        foreignkey_table = "danhmuc.nganhhang", foreignkey_column = "id", foreignkey_ondelete = false, foreignkey_onupdate = true
        )]
        public string idnganh { get; set; } = "";
        //Trang thai
        [PELBETOR.Common.PELBETORAttribute( vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } = v_Hieuluc.Sudung.ToString();

        /// <summary>
        /// Same string-backed pattern as the sibling catalog classes: the setter writes
        /// value.ToString(), and the getter converts vHieuluc back.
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
                    // Fallback for text that fails to convert; vHieuluc itself keeps its old
                    // value.
                    return v_Hieuluc.Sudung;
                }
            }
        }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, vdata_type = PELBETOR.Common.v_Data_type.v_binary, field_description = "Hình ảnh ")]
        public byte[] imgage { get; set; }
    }
}
