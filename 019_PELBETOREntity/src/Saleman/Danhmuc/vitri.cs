/*
 * Defines a position row in the danhmuc schema: a 3-character id, a 50-character name, a required
 * idkhuvuc declared as a foreign key to khuvuc.id, a text status and an optional image.
 * hoadon.idvitri declares a foreign key to this id, so each hoadon row points at a position and,
 * through it, at an area.
 */
using PELBETOR.Common;

namespace PELBETOR.Entity.Saleman.Danhmuc
{
    /// <summary>
    /// Danh mục vị trí
    /// </summary>
    [PELBETOR.Common.PELBETORAttributeOfClass(SchemaName = "danhmuc")]
    public class vitri
    {
        public long oid { get; set; }

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false, IsPrimaryKey = true,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 3, column_default = "", field_description = "Mã vị trí")]
        public string id { get; set; } = "";

        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
         vdata_type = PELBETOR.Common.v_Data_type.v_string,
         character_maximum_length_option = 50, column_default = "", field_description = "Tên vị trí")]
        public string diengiai { get; set; } = "";

        /// <summary>
        /// Required 3-character key into khuvuc.id, declared with foreignkey_onupdate true and
        /// foreignkey_ondelete false.
        /// </summary>
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = false,
      vdata_type = PELBETOR.Common.v_Data_type.v_string,
      character_maximum_length_option = 3, column_default = "", field_description = "Mã khu vực", IsForeignKey = true,
      foreignkey_table = "danhmuc.khuvuc", foreignkey_column = "id", foreignkey_ondelete = false, foreignkey_onupdate = true
      )]
        public string idkhuvuc { get; set; } = "";

        //Trang thai
        [PELBETOR.Common.PELBETORAttribute(vdata_type = PELBETOR.Common.v_Data_type.v_string,
                                   character_maximum_length_option = 20, field_description = "Trạng thái hiệu lực")]
        public string vHieuluc { get; set; } = v_Hieuluc.Sudung.ToString();

        /// <summary>
        /// Typed view over vHieuluc, parsed on every read and rewritten on every set.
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
                    // Conversion failures read as Sudung, which also matches the initial value of
                    // vHieuluc.
                    return v_Hieuluc.Sudung;
                }
            }
        }
        [PELBETOR.Common.PELBETORAttribute(IsEmpty = true, vdata_type = PELBETOR.Common.v_Data_type.v_binary, field_description = "Hình ảnh bàn")]
        public byte[] imgage { get; set; }
    }
}
